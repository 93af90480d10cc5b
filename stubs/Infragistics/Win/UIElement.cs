// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UIElement), written from this program's callers only.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// A rectangle on a control that stands for one part of it (a row, a cell, a check box…).
    /// Elements form a tree; a hit test finds the deepest element under a point, and
    /// <see cref="GetContext(Type)"/> walks up from it to the first element whose context object
    /// is of the asked type. Controls supply their own element trees (or override the hit test).
    /// </summary>
    public class UIElement
    {
        private readonly List<UIElement> childElements = new List<UIElement>();

        public UIElement()
        {
        }

        public UIElement(UIElement parent, Rectangle rect, object context)
        {
            Rect = rect;
            Context = context;
            if (parent != null) parent.AddChild(this);
        }

        public UIElement Parent { get; private set; }
        public Rectangle Rect { get; set; }
        public object Context { get; set; }

        public IList<UIElement> ChildElements
        {
            get { return childElements; }
        }

        public void AddChild(UIElement child)
        {
            if (child == null) return;
            if (child.Parent != null) child.Parent.childElements.Remove(child);
            child.Parent = this;
            childElements.Add(child);
        }

        public void ClearChildren()
        {
            foreach (UIElement c in childElements) c.Parent = null;
            childElements.Clear();
        }

        /// <summary>The deepest element containing the point (this element if no child does), or null.</summary>
        public virtual UIElement ElementFromPoint(Point point)
        {
            if (!Rect.IsEmpty && !Rect.Contains(point) && Parent != null) return null;
            for (int i = childElements.Count - 1; i >= 0; i--)
            {
                UIElement child = childElements[i];
                if (child.Rect.Contains(point))
                {
                    UIElement hit = child.ElementFromPoint(point);
                    if (hit != null) return hit;
                }
            }
            return this;
        }

        /// <summary>The context object of this element or its nearest ancestor that is of the type, or null.</summary>
        public virtual object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
            {
                if (e.Context != null && (type == null || type.IsInstanceOfType(e.Context))) return e.Context;
            }
            return null;
        }
    }

    /// <summary>The element of a check box drawn inside another control.</summary>
    public class CheckBoxUIElement : UIElement
    {
        public CheckBoxUIElement()
        {
        }

        public CheckBoxUIElement(UIElement parent, Rectangle rect, object context) : base(parent, rect, context)
        {
        }
    }
}
