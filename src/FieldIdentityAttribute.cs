/*
 * Declares an attribute that can be placed only on fields. It carries a field name, an optional
 * list flag and caption, and Nullable and IsDate flags set through named arguments. The
 * one-argument constructor leaves IsList false and FieldCaption null.
 */
using System;

namespace MELDADEX.RMSPOP.Forms
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FieldIdentityAttribute : Attribute
    {
        private string _fieldName;
        private bool _isList;
        private string _fieldCaption;

        public FieldIdentityAttribute(string FieldName)
        {
            _fieldName = FieldName;
        }

        public FieldIdentityAttribute(string FieldName,bool IsList,string FieldCaption)
        {
            _fieldName = FieldName;
            _isList = IsList;
            _fieldCaption = FieldCaption;
        }

        public string FieldName
        {
          get{ return _fieldName;}
          set{ _fieldName = value;}
        }

        public bool IsList
        {
            get { return _isList; }
            set { _isList = value; }
        }

        public string FieldCaption
        {
            get { return _fieldCaption; }
            set { _fieldCaption = value; }
        }

        public bool Nullable
        { get; set; }
        public bool IsDate
        { get; set; }
    }
}
