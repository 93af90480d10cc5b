// Stand-in for the Infragistics document/report object model (Infragistics.Documents.Reports.*) as
// far as this program builds PDF page headers with it, written from this program's callers only.
// The objects record what is added; the grid document exporter lays them out.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report
{
    public enum Alignment { Left, Center, Right, Justify }

    public enum PageOrientation { Portrait, Landscape }

    /// <summary>A width of a report element (points).</summary>
    public interface IWidth
    {
    }

    /// <summary>A height of a report element (points).</summary>
    public interface IHeight
    {
    }

    public class FixedWidth : IWidth
    {
        public FixedWidth(float value) { Value = value; }
        public float Value { get; }
    }

    public class FixedHeight : IHeight
    {
        public FixedHeight(float value) { Value = value; }
        public float Value { get; }
    }

    public class TextAlignment
    {
        public TextAlignment(Alignment horizontal) { Horizontal = horizontal; }
        public Alignment Horizontal { get; }
    }
}

namespace Infragistics.Documents.Reports.Report.Section
{
    /// <summary>A section of a report (the pages of one exported grid).</summary>
    public interface ISection
    {
        ISectionHeader AddHeader();
    }

    /// <summary>The band repeated at the top of each page of a section.</summary>
    public interface ISectionHeader
    {
        float Height { get; set; }
        IGrid AddGrid(float x, float y);
    }
}

namespace Infragistics.Documents.Reports.Report.Grid
{
    /// <summary>A table placed in a header: columns, then rows of cells.</summary>
    public interface IGrid
    {
        IGridColumn AddColumn();
        IGridRow AddRow();
    }

    public interface IGridColumn
    {
        Infragistics.Documents.Reports.Report.IWidth Width { get; set; }
    }

    public interface IGridRow
    {
        Infragistics.Documents.Reports.Report.IHeight Height { get; set; }
        IGridCell AddCell();
    }

    public interface IGridCell
    {
        IText AddText();
        void AddImage(Infragistics.Documents.Reports.Graphics.Image image);
    }
}

namespace Infragistics.Documents.Reports.Report.Text
{
    /// <summary>Text in a cell; AddContent appends ("\n" breaks lines).</summary>
    public interface IText
    {
        Infragistics.Documents.Reports.Report.TextAlignment Alignment { get; set; }
        Style Style { get; set; }
        void AddContent(string text);
    }

    public class Style
    {
        /// <summary>The PDF writer draws all text in black: the brush is not kept.</summary>
        public Style(Infragistics.Documents.Reports.Graphics.Font font, Infragistics.Documents.Reports.Graphics.Brush brush)
        {
            Font = font;
        }

        public Infragistics.Documents.Reports.Graphics.Font Font { get; }
    }
}

namespace Infragistics.Documents.Reports.Graphics
{
    public enum FontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4 }

    public class Font
    {
        public Font(string name, float size) : this(name, size, FontStyle.Regular) { }

        /// <summary>The PDF writer draws Helvetica: the name is not kept.</summary>
        public Font(string name, float size, FontStyle style)
        {
            Size = size;
            Style = style;
        }

        public float Size { get; }
        public FontStyle Style { get; }
        public bool Bold => (Style & FontStyle.Bold) != 0;
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(System.Drawing.Color color) { }
    }

    public static class Brushes
    {
        public static Brush Black { get; } = new SolidColorBrush(System.Drawing.Color.Black);
    }

    /// <summary>A picture for a report; the PDF writer draws its source picture (one made by size only has none).</summary>
    public class Image
    {
        public Image(int width, int height)
        {
        }

        public Image(System.Drawing.Image image)
        {
            Source = image;
        }

        public System.Drawing.Image Source { get; }
    }
}

namespace Infragistics.Documents.Reports.Report
{
    // The recording implementations the exporter hands out.

    internal sealed class SectionModel : ISection
    {
        internal SectionHeaderModel Header;

        public ISectionHeader AddHeader()
        {
            return Header ?? (Header = new SectionHeaderModel());
        }
    }

    internal sealed class SectionHeaderModel : ISectionHeader
    {
        internal readonly List<GridModel> Grids = new List<GridModel>();
        public float Height { get; set; }

        public IGrid AddGrid(float x, float y)
        {
            GridModel g = new GridModel { X = x, Y = y };
            Grids.Add(g);
            return g;
        }
    }

    internal sealed class GridModel : IGrid
    {
        internal float X, Y;
        internal readonly List<GridColumnModel> Columns = new List<GridColumnModel>();
        internal readonly List<GridRowModel> Rows = new List<GridRowModel>();

        public IGridColumn AddColumn()
        {
            GridColumnModel c = new GridColumnModel();
            Columns.Add(c);
            return c;
        }

        public IGridRow AddRow()
        {
            GridRowModel r = new GridRowModel();
            Rows.Add(r);
            return r;
        }
    }

    internal sealed class GridColumnModel : IGridColumn
    {
        public IWidth Width { get; set; }
    }

    internal sealed class GridRowModel : IGridRow
    {
        internal readonly List<GridCellModel> Cells = new List<GridCellModel>();
        public IHeight Height { get; set; }

        public IGridCell AddCell()
        {
            GridCellModel c = new GridCellModel();
            Cells.Add(c);
            return c;
        }
    }

    internal sealed class GridCellModel : IGridCell
    {
        internal readonly List<TextModel> Texts = new List<TextModel>();
        internal Infragistics.Documents.Reports.Graphics.Image Image;

        public IText AddText()
        {
            TextModel t = new TextModel();
            Texts.Add(t);
            return t;
        }

        public void AddImage(Infragistics.Documents.Reports.Graphics.Image image)
        {
            Image = image;
        }
    }

    internal sealed class TextModel : IText
    {
        internal readonly System.Text.StringBuilder Content = new System.Text.StringBuilder();
        public TextAlignment Alignment { get; set; }
        public Style Style { get; set; }

        public void AddContent(string text)
        {
            Content.Append(text);
        }
    }
}
