/*
 * Lets the user choose which dimension codes and attributes form each component item's lookup code
 * and description, shows a live preview, and on OK builds one component per combination of
 * dimension attributes. The caller constructs the form with the matrix, its dimensions and the
 * dimension count, then must call Initialize before the form loads, because Load runs InitForm,
 * which binds the combos to the tables Initialize builds. Each combo's ValueChanged handler
 * records the selected ID, rejects a choice already used in a sibling combo and refreshes the
 * preview. OK runs GenerateComponentItems, which walks the attributes in nested loops and has
 * GenerateSingleItem compose each item, then raises OkClicked with the collection.
 */
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCreateComponents : Form
    {
        // Global Declarations
        Dimensions _Dimensions;
        /// <summary>
        /// Lookup-code choices for the three lookup combos: ID 0 is &lt;None&gt;, otherwise ID is
        /// the dimension number and Value is a sample code used only by the preview.
        /// </summary>
        DataTable _dtItemLookupCode;
        /// <summary>
        /// Description choices shared by the three description combos: ID 0 is &lt;None&gt;, IDs
        /// from the dimension number hold the attribute, and the same IDs plus 3 hold the "code"
        /// variants.
        /// </summary>
        DataTable _dtDescription;
        ClassComponents _ClassComponents;
        /// <summary>
        /// Base lookup code and description of the matrix item; every generated component and both
        /// previews start with them.
        /// </summary>
        string _itemLookupCode;
        string _description;
        enumDimensionCount _DimensionCount;
        borMatrix _borMatrix;
        /// <summary>
        /// Set by SetEqualDimensionMode before generation and read by GenerateSingleItem to copy
        /// one dimension's code and attribute onto another.
        /// </summary>
        enumEqualDimensionMode _EqualDimension = enumEqualDimensionMode.None;
        
        // Used in Validation if [None] is selected in any of the dimension;
        int LookupID1 = 0;
        /// <summary>
        /// With LookupID1, these hold each combo's last recorded ID. A handler compares its new ID
        /// with the other two to reject duplicates, so 0 (&lt;None&gt;) is never treated as a
        /// clash.
        /// </summary>
        int LookupID2 = 0;
        int LookupID3 = 0;
        int DescriptionID1 = 0;
        int DescriptionID2 = 0;
        int DescriptionID3 = 0;

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the item's code
        /// and description are copied; AssignLabel therefore runs twice, which only rewrites the
        /// same captions.
        /// </summary>
        public frmCreateComponents(borMatrix borMatrix, Dimensions Dimensions, enumDimensionCount dimensionCount)
            : this()
        {
            _borMatrix = borMatrix;
            _itemLookupCode = _borMatrix.Item.ItemLookupCode;
            _description = _borMatrix.Item.Description;
            _Dimensions = Dimensions;
            _DimensionCount = dimensionCount;
            AssignLabel();
        }

        /// <summary>
        /// Used directly when the form is created without a matrix; the fields above stay unset in
        /// that case.
        /// </summary>
        public frmCreateComponents()
            : base()
        {
            InitializeComponent();
            AssignLabel();
        }

        /// <summary>
        /// Replaces the designer's English captions with resource strings; the Whole Number
        /// checkbox keeps its designer text.
        /// </summary>
        void AssignLabel()
        {
            this.Text = AppResource.LBL_CREATE_COMPO;
            ultraLabel1.Text = AppResource.LBL_SPECIFY_INFO_INCLUDE_IN_ITEM;
            ultraGroupBox1.Text = AppResource.GRP_ITEM_LOOKUP_CODES;
            ultraLabel2.Text = AppResource.LBL_PREVIEW;
            chkSep.Text = AppResource.LBL_USE_SEPARATOR;
            ultraGroupBox2.Text = AppResource.GRP_ITEM_DESCS;
            ultraLabel3.Text = AppResource.LBL_PREVIEW;
            btnOk.Text = AppResource.CMD_OK;
            btnCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Translation runs first, then InitForm binds the combos and draws the initial preview.
        /// </summary>
        private void frmCreateComponents_Load(object sender, EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
            InitForm();
        }

        /// <summary>
        /// Rebuilds both tables from scratch, so a second Initialize call discards earlier rows
        /// rather than appending to them.
        /// </summary>
        void InitDataTable()
        {
            _dtItemLookupCode = new DataTable();
            _dtDescription = new DataTable();
            _dtItemLookupCode.Columns.Add("ID", typeof(Int32));
            _dtItemLookupCode.Columns.Add("Description", typeof(String));
            _dtItemLookupCode.Columns.Add("Value", typeof(String));

            DataRow dr = _dtItemLookupCode.NewRow();
            dr["ID"] = 0;
            dr["Description"] = "<None>";
            // "01" matches what GenerateSingleItem produces for the first attribute when a lookup
            // combo is on <None>: counter 1 is padded to two digits, so the preview shows the same
            // code.
            dr["Value"] = "01";
            _dtItemLookupCode.Rows.Add(dr); // Add this to prevent nulling

            _dtDescription.Columns.Add("ID", typeof(Int32));
            _dtDescription.Columns.Add("Description", typeof(String));
            _dtDescription.Columns.Add("Value", typeof(String));

            DataRow dr1 = _dtDescription.NewRow();
            dr1["ID"] = 0;
            dr1["Description"] = "<None>";
            dr1["Value"] = "";
            _dtDescription.Rows.Add(dr1); // Add this to prevent nulling
        }

        /// <summary>
        /// Does nothing when there are no dimensions, leaving the tables unbuilt. Each dimension
        /// with at least one non-deleted attribute adds one lookup row and two description rows.
        /// For example, dimension 2 described "Color" adds lookup row 2 "Color code", description
        /// row 2 "Color" and description row 5 "Color code".
        /// </summary>
        public void Initialize()
        {
            if (_Dimensions.Count == 0) return;
            InitDataTable();

            foreach (borDimension Dimension in _Dimensions)
            {
                if (Dimension.DimensionAttributes.NonDeletedCount > 0)
                {
                    DataRow drLookup = _dtItemLookupCode.NewRow();
                    drLookup["ID"] = Convert.ToInt32(Dimension.DimensionCount);
                    drLookup["Description"] = Dimension.Description + " code";
                    // The preview sample is the first attribute in the collection, taken by
                    // position.
                    drLookup["Value"] = Dimension.DimensionAttributes.ElementAt(0).Code;
                    _dtItemLookupCode.Rows.Add(drLookup);

                    DataRow drDesc = _dtDescription.NewRow();
                    drDesc["ID"] = Convert.ToInt32(Dimension.DimensionCount);
                    drDesc["Description"] = Dimension.Description;
                    drDesc["Value"] = Dimension.DimensionAttributes.ElementAt(0).Attribute;
                    _dtDescription.Rows.Add(drDesc);

                    DataRow drDescCombo = _dtDescription.NewRow();
                    // The offset moves code variants to IDs above the plain dimension IDs;
                    // GetDescription subtracts DimensionThree from any value above it to find the
                    // dimension again.
                    drDescCombo["ID"] = Convert.ToInt32(Dimension.DimensionCount) + 3;
                    drDescCombo["Description"] = Dimension.Description + " code";
                    // Both description rows carry the attribute as Value, so the plain and "code"
                    // choices preview the same text.
                    drDescCombo["Value"] = Dimension.DimensionAttributes.ElementAt(0).Attribute;
                    _dtDescription.Rows.Add(drDescCombo);
                }
            }
        }

        /// <summary>
        /// All three lookup combos bind one table and all three description combos bind the other,
        /// so they offer identical lists. The component collection is created here, so each load
        /// starts with an empty result.
        /// </summary>
        void InitForm()
        {
            _ClassComponents = new ClassComponents();
            ComboHelper.FillCombo(cmbLookup1, _dtItemLookupCode, "Description", 1);
            ComboHelper.FillCombo(cmbLookup2, _dtItemLookupCode, "Description", 2);
            ComboHelper.FillCombo(cmbLookup3, _dtItemLookupCode, "Description", 3);
            ComboHelper.FillCombo(cmbDesc1, _dtDescription, "Description", 1);
            ComboHelper.FillCombo(cmbDesc2, _dtDescription, "Description", 3);
            ComboHelper.FillCombo(cmbDesc3, _dtDescription, "Description", 5);
            // Keeps the separator box usable only while the checkbox is ticked;
            // chkSep_CheckedChanged maintains this afterwards.
            txtSep.Enabled = chkSep.Checked;

            // Must run after the combos are filled so the disabled combos still hold a bound
            // selection for ShowPreview.
            ChangeSelectionIndices(_DimensionCount);

            ShowPreview();
        }

        /// <summary>
        /// Re-enables all four combos first, so each call starts from the same state whatever an
        /// earlier call or handler left. One dimension disables the second and third combos, two
        /// dimensions disable only the third, and any other count leaves all enabled.
        /// </summary>
        private void ChangeSelectionIndices(enumDimensionCount DimensionCount) {
            cmbLookup2.Enabled = true;
            cmbLookup3.Enabled = true;
            cmbDesc2.Enabled = true;
            cmbDesc3.Enabled = true;

            switch (DimensionCount)
            {
                case enumDimensionCount.DimensionOne:
                  cmbLookup2.Enabled = false;
                  cmbLookup3.Enabled = false;
                  cmbDesc2.Enabled = false;
                  cmbDesc3.Enabled = false;
                  break;
                case enumDimensionCount.DimensionTwo:
                  cmbLookup3.Enabled = false;
                  cmbDesc3.Enabled = false;
                  break;
                default:
                  cmbLookup2.Enabled = true;
                  cmbLookup3.Enabled = true;
                  cmbDesc2.Enabled = true;
                  cmbDesc3.Enabled = true;
                  break;
            }
        }

        /// <summary>
        /// Rebuilds both preview labels from the current selections using each row's sample Value.
        /// Lookup example: item "SH", separator "-", first combo &lt;None&gt; ("01"), second combo
        /// value "RD", third combo with no row gives "SH-01-RD".
        /// </summary>
        private void ShowPreview()
        {
            string Separator = (chkSep.Checked) ? txtSep.Text : "";
            string ItemLookupCode2 = "";
            string ItemLookupCode3 = "";
            string ItemDescription1 = "";
            string ItemDescription2 = "";
            string ItemDescription3 = "";
            string Description = "";

            DataRowView drv1 = ComboHelper.SelectDataValueList(cmbLookup1);
            DataRowView drv2 = ComboHelper.SelectDataValueList(cmbLookup2);
            DataRowView drv3 = ComboHelper.SelectDataValueList(cmbLookup3);

            DataRowView drDesc1 = ComboHelper.SelectDataValueList(cmbDesc1);
            DataRowView drDesc2 = ComboHelper.SelectDataValueList(cmbDesc2);
            DataRowView drDesc3 = ComboHelper.SelectDataValueList(cmbDesc3);

            // A null row contributes nothing, not even a separator, so absent parts leave no
            // trailing separator.
            ItemLookupCode2 = (drv2 == null) ? "" : Separator + Convert.ToString(drv2["Value"]);
            ItemLookupCode3 = (drv3 == null) ? "" : Separator + Convert.ToString(drv3["Value"]);
         
            ItemDescription1 = (drDesc1 == null) ? "" : Convert.ToString(drDesc1["Value"]);
            ItemDescription2 = (drDesc2 == null) ? "" : " " + Convert.ToString(drDesc2["Value"]);
            ItemDescription3 = (drDesc3 == null) ? "" : " " + Convert.ToString(drDesc3["Value"]);
      
            // The first lookup row is used without a null test; the <None> row gives it a value to
            // read.
            lookupPreview.Text = _itemLookupCode + Separator + Convert.ToString(drv1["Value"]) + ItemLookupCode2 + ItemLookupCode3;
            Description = _description + " " + ItemDescription1 + ItemDescription2 + ItemDescription3;
            // Collapses whitespace runs left by empty parts: "Shirt" + " " + "" + " Red" becomes
            // "Shirt Red".
            descPreview.Text = Regex.Replace(Description, @"\s+", " ");
        }

        /// <summary>
        /// Generation finishes before the event fires, so subscribers receive the complete
        /// collection; the form closes whether or not anyone is subscribed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            GenerateComponentItems();

            if (OkClicked != null)
            {
                OkClicked(_ClassComponents);
            }

            Close();
        }

        /// <summary>
        /// Closes without raising OkClicked, so the caller receives no components.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the Cartesian product of the attributes of the present dimensions: 3 colours by 2
        /// sizes gives 6 components. The equal-dimension mode must be set first because
        /// GenerateSingleItem reads it for every item.
        /// </summary>
        void GenerateComponentItems()
        {
            SetEqualDimensionMode();
           
            // Get all Dimensions in
            borDimension Dim1 = GetDimension(enumDimensionCount.DimensionOne);
            borDimension Dim2 = GetDimension(enumDimensionCount.DimensionTwo);
            borDimension Dim3 = GetDimension(enumDimensionCount.DimensionThree);

            int CounterOne = 1;

            // Dim1 is dereferenced directly, so generation relies on the first dimension having
            // attributes.
            foreach (DimensionAttribute daOne in Dim1.DimensionAttributes)
            {
                // With <None> selected, each attribute's Code is overwritten on the shared
                // attribute object with its 1-based position; GetDescription later returns it and
                // GenerateSingleItem pads it, so the third attribute becomes "03".
                if (cmbLookup1.SelectedIndex == 0)
                {
                    daOne.Code = CounterOne.ToString();
                }

                if (Dim2 != null)
                {
                    // The counter restarts for each outer attribute, so inner codes are rewritten
                    // with the same numbers on every pass.
                    int CounterTwo = 1;

                    foreach (DimensionAttribute daTwo in Dim2.DimensionAttributes)
                    {
                        if (cmbLookup2.SelectedIndex == 0)
                        {
                            daTwo.Code = CounterTwo.ToString();
                        }

                        if (Dim3 != null)
                        {
                            int CounterThree = 1;

                            foreach (DimensionAttribute daThree in Dim3.DimensionAttributes)
                            {
                                if (cmbLookup3.SelectedIndex == 0)
                                {
                                    daThree.Code = CounterThree.ToString();
                                }

                                GenerateSingleItem(daOne, daTwo, daThree);
                                CounterThree++;
                            }
                        }
                        else
                            GenerateSingleItem(daOne, daTwo, null);

                        CounterTwo++;
                    }
                }
                else
                    GenerateSingleItem(daOne, null, null);

                CounterOne++;
            }
        }
        /// <summary>
        /// Chooses which of the three passed strings a combo's selection refers to. A non-zero ID
        /// is folded back to a dimension number, so cmbDesc2 set to ID 5 gives 5 minus 3, which is
        /// 2, and returns code2. With &lt;None&gt;, a lookup combo falls back to the string for its
        /// own position, taken from its name, while a description combo matches no name and returns
        /// an empty string.
        /// </summary>
        string GetDescription(string code1, string code2, string code3, UltraComboEditor cmb)
        {
            string Description = "";
            enumDimensionCount ItemDescriptorValue = (enumDimensionCount)(short)ComboHelper.SelectDataValue(cmb);

            if (ItemDescriptorValue != 0)
            {
                if (ItemDescriptorValue > enumDimensionCount.DimensionThree) ItemDescriptorValue -= (int)enumDimensionCount.DimensionThree;
                switch (ItemDescriptorValue)
                {
                    case enumDimensionCount.DimensionOne:
                        Description = code1;
                        break;
                    case enumDimensionCount.DimensionTwo:
                        Description = code2;
                        break;
                    case enumDimensionCount.DimensionThree:
                        Description = code3;
                        break;
                }
            }
            else

                switch (cmb.Name)
                {
                    case "cmbLookup1":
                        Description = code1;
                        break;
                    case "cmbLookup2":
                        Description = code2;
                        break;
                    case "cmbLookup3":
                        Description = code3;
                        break;
                }
            return Description;
        }

        /// <summary>
        /// Composes one component from up to three attributes. nDim, sDim and tDim hold the codes
        /// and nDesc, sDesc and tDesc the attribute texts of dimensions one to three. A null
        /// attribute means that dimension is absent and picks the branch below.
        /// </summary>
        void GenerateSingleItem(DimensionAttribute daOne, DimensionAttribute daTwo, DimensionAttribute daThree)
        {
            string Separator = "";
            borClassComponent cmp = new borClassComponent();
            string Desc1;
            string Desc2;
            string Desc3 = "";
            string Description;
            string ItemLookupCodeOne;
            string ItemLookupCodeTwo;
            string ItemLookupCodeThree;
            string ItemLookupCodeFinal = "";
            string nDesc = "";
            string sDesc = "";
            string tDesc = "";

            string nDim = "";
            string sDim = "";
            string tDim = "";

            if (chkSep.Checked)
                Separator = txtSep.Text;

            if (daOne != null)
            {
                cmp.Dimension1 = daOne.Attribute;
                nDim = daOne.Code;
                nDesc = daOne.Attribute;
            }

            if (daTwo != null)
            {
                cmp.Dimension2 = daTwo.Attribute;
                sDim = daTwo.Code;
                sDesc = daTwo.Attribute;
            }

            if (daThree != null)
            {
                cmp.Dimension3 = daThree.Attribute;
                tDim = daThree.Code;
                tDesc = daThree.Attribute;
            }

            // When dimensions share a description set, the later dimension takes the earlier one's
            // code and text. For example, under OneThreeEqual the third part repeats the first.
            if (daTwo != null && daThree != null)
            {
                switch (_EqualDimension)
                {
                    case enumEqualDimensionMode.OneTwoThreeEqual:
                        sDim = tDim = nDim;
                        sDesc = tDesc = nDesc;
                        break;
                    case enumEqualDimensionMode.OneThreeEqual:
                        tDim = nDim;
                        tDesc = nDesc;
                        break;
                    case enumEqualDimensionMode.TwoThreeEqual:
                        tDim = sDim;
                        tDesc = sDesc;
                        break;
                    case enumEqualDimensionMode.OneTwoEqual:
                        sDim = nDim;
                        sDesc = nDesc;
                        break;
                    default:
                        break;
                }

                Desc1 = GetDescription(nDesc, sDesc, tDesc, cmbDesc1);
                Desc2 = GetDescription(nDesc, sDesc, tDesc, cmbDesc2);
                Desc3 = GetDescription(nDesc, sDesc, tDesc, cmbDesc3);

                ItemLookupCodeOne = GetDescription(nDim, sDim, tDim, cmbLookup1);
                // Only a <None> selection (Value 0) is padded, to match the counter codes: "3"
                // becomes "03", while "12" and selected codes stay unchanged.
                if (Convert.ToInt16(cmbLookup1.Value) == 0) ItemLookupCodeOne = ItemLookupCodeOne.PadLeft(2, '0');

                ItemLookupCodeTwo = GetDescription(nDim, sDim, tDim, cmbLookup2);
                if (Convert.ToInt16(cmbLookup2.Value) == 0) ItemLookupCodeTwo = ItemLookupCodeTwo.PadLeft(2, '0');

                ItemLookupCodeThree = GetDescription(nDim, sDim, tDim, cmbLookup3);
                if (Convert.ToInt16(cmbLookup3.Value) == 0) ItemLookupCodeThree = ItemLookupCodeThree.PadLeft(2, '0');

                // Parts are joined with single spaces and not collapsed as ShowPreview does, so an
                // empty description part leaves extra spaces: "Shirt Red L " when the third combo
                // is <None>.
                Description = _description + " " + Desc1 + " " + Desc2 + " " + Desc3;

                // A separator is placed before every part; with no separator ticked it is empty
                // and the parts run together, as in "SH02RD".
                ItemLookupCodeFinal = _itemLookupCode + Separator +
                          ItemLookupCodeOne + Separator +
                          ItemLookupCodeTwo + Separator +
                          ItemLookupCodeThree;
            }
            else if (daTwo != null)
            {
                switch (_EqualDimension)
                {
                    case enumEqualDimensionMode.OneTwoEqual:
                        sDim = nDim;
                        sDesc = nDesc;
                        break;
                    default:
                        break;
                }

                Desc1 = GetDescription(nDesc, sDesc, "", cmbDesc1);
                Desc2 = GetDescription(nDesc, sDesc, "", cmbDesc2);

                ItemLookupCodeOne = GetDescription(nDim, sDim, "", cmbLookup1);
                if (Convert.ToInt16(cmbLookup1.Value) == 0) ItemLookupCodeOne = ItemLookupCodeOne.PadLeft(2, '0');

                ItemLookupCodeTwo = GetDescription(nDim, sDim, "", cmbLookup2);
                if (Convert.ToInt16(cmbLookup2.Value) == 0) ItemLookupCodeTwo = ItemLookupCodeTwo.PadLeft(2, '0');

                Description = _description + " " + Desc1 + " " + Desc2;

                ItemLookupCodeFinal = _itemLookupCode + Separator +
                          ItemLookupCodeOne + Separator +
                          ItemLookupCodeTwo;
            }
            else
            {
                Desc1 = GetDescription(nDesc, "", "", cmbDesc1);

                ItemLookupCodeOne = GetDescription(nDim, "", "", cmbLookup1);
                if (Convert.ToInt16(cmbLookup1.Value) == 0) ItemLookupCodeOne = ItemLookupCodeOne.PadLeft(2, '0');

                Description = _description + " " + Desc1;

                ItemLookupCodeFinal = _itemLookupCode + Separator +
                          ItemLookupCodeOne;
            }

            // Everything after the composed code and description is copied from the matrix item,
            // apart from IsWholeNumber, which comes from the checkbox, and Taxable, which is set
            // to true.
            cmp.ItemLookupCode = ItemLookupCodeFinal;
            cmp.Description = Description;
            cmp.Price = _borMatrix.Item.Price;
            cmp.Cost = _borMatrix.Item.Cost;
            cmp.DepartmentID = _borMatrix.Item.DepartmentID;
            cmp.Department = _borMatrix.Item.Department;
            cmp.CategoryID = _borMatrix.Item.CategoryID;
            cmp.Category = _borMatrix.Item.Category;
            cmp.SupplierID = _borMatrix.Item.SupplierID;
            cmp.TaxID = _borMatrix.Item.TaxID;

            cmp.IsWholeNumber = chkWholeNumber.Checked;
            cmp.BarcodeFormat = _borMatrix.Item.BarcodeFormat;
            cmp.Taxable = true;
            cmp.SubDescription1 = _borMatrix.Item.SubDescription1;
            cmp.SubDescription2 = _borMatrix.Item.SubDescription2;
            cmp.SubDescription3 = _borMatrix.Item.SubDescription3;

            _ClassComponents.Add(cmp);
        }

        /// <summary>
        /// Compares dimension descriptions to find dimensions that share a set. Without a second
        /// dimension the mode is OnlyOne. Otherwise the checks run in order: all three equal, then
        /// one and three, then two and three, then one and two. With "Color", "Size", "Color" the
        /// result is OneThreeEqual. If nothing matches, the field keeps its current value, which is
        /// None on first use.
        /// </summary>
        void SetEqualDimensionMode()
        {
            string SetOne = GetDimensionSet(enumDimensionCount.DimensionOne);
            string SetTwo = GetDimensionSet(enumDimensionCount.DimensionTwo);
            string SetThree = GetDimensionSet(enumDimensionCount.DimensionThree);

            if (SetTwo != String.Empty)
            {
                if (SetThree != String.Empty)
                {
                    if ((SetOne == SetTwo) && (SetOne == SetThree)) _EqualDimension = enumEqualDimensionMode.OneTwoThreeEqual;
                    else if ((SetOne == SetThree)) _EqualDimension = enumEqualDimensionMode.OneThreeEqual;
                    else if ((SetTwo == SetThree)) _EqualDimension = enumEqualDimensionMode.TwoThreeEqual;
                    else if ((SetOne == SetTwo)) _EqualDimension = enumEqualDimensionMode.OneTwoEqual;
                }
                else
                    if ((SetOne == SetTwo)) _EqualDimension = enumEqualDimensionMode.OneTwoEqual;
            }
            else
                _EqualDimension = enumEqualDimensionMode.OnlyOne;

        }

        /// <summary>
        /// Returns the description of the dimension with the given number, or an empty string when
        /// none exists. SingleOrDefault throws if two dimensions share that number.
        /// </summary>
        string GetDimensionSet(enumDimensionCount dimCount)
        {
            borDimension dimension = _Dimensions.SingleOrDefault(D => D.DimensionCount == dimCount);

            if (dimension != null) return dimension.Description;
            else return "";
        }

        /// <summary>
        /// Reports a dimension whose attributes are all deleted as null, so GenerateComponentItems
        /// stops nesting at that level.
        /// </summary>
        borDimension GetDimension(enumDimensionCount dimCount)
        {
            borDimension dimension = _Dimensions.SingleOrDefault(D => D.DimensionCount == dimCount);
            if (dimension.DimensionAttributes.NonDeletedCount == 0) return null;
            else return dimension;

        }

        private void chkSep_CheckedChanged(object sender, EventArgs e)
        {
            txtSep.Enabled = chkSep.Checked;
            ShowPreview();
        }

        /// <summary>
        /// Picking &lt;None&gt; for the first code resets the other two to &lt;None&gt;, disables
        /// them and re-reads their IDs so later duplicate checks see the reset. Any other choice
        /// re-enables both, regardless of the count ChangeSelectionIndices applied.
        /// </summary>
        private void cmbLookup1_ValueChanged(object sender, EventArgs e)
        {
            LookupID1 = ComboHelper.SelectDataValue(cmbLookup1);

            if (LookupID1 != 0)
            {
                // Duplicates are judged by ID, so the same dimension cannot supply two parts of
                // the code; the combo is sent back to <None>.
                if (LookupID1 == LookupID2 || LookupID1 == LookupID3)
                {
                    GlobalRMS.HandleValidation("Please select different code.");
                    cmbLookup1.SelectedIndex = 0;
                }

                cmbLookup2.Enabled = true;
                cmbLookup3.Enabled = true;
            }
            else
            {
                cmbLookup2.SelectedIndex = 0;
                cmbLookup2.Enabled = false;
                cmbLookup3.SelectedIndex = 0;
                cmbLookup3.Enabled = false;

                LookupID2 = ComboHelper.SelectDataValue(cmbLookup2);
                LookupID3 = ComboHelper.SelectDataValue(cmbLookup3);
            }

            ShowPreview();
        }

        /// <summary>
        /// Same duplicate rule as the first combo, but it never enables or disables the other
        /// combos.
        /// </summary>
        private void cmbLookup2_ValueChanged(object sender, EventArgs e)
        {
            LookupID2 = ComboHelper.SelectDataValue(cmbLookup2);

            if (LookupID2 != 0)
            {
                if (LookupID2 == LookupID1 || LookupID2 == LookupID3)
                {
                    GlobalRMS.HandleValidation("Please select different code.");
                    cmbLookup2.SelectedIndex = 0;
                }
            }

            ShowPreview();
        }

        private void cmbLookup3_ValueChanged(object sender, EventArgs e)
        {
            LookupID3 = ComboHelper.SelectDataValue(cmbLookup3);

            if (LookupID3 != 0)
            {
                if (LookupID3 == LookupID1 || LookupID3 == LookupID2)
                {
                    GlobalRMS.HandleValidation("Please select different code.");
                    cmbLookup3.SelectedIndex = 0;
                }
            }

            ShowPreview();
        }

        /// <summary>
        /// IDs differ between a dimension's plain and "code" rows (for example 2 and 5), so both
        /// may be chosen together even though they supply the same attribute text.
        /// </summary>
        private void cmbDesc1_ValueChanged(object sender, EventArgs e)
        {
            DescriptionID1 = ComboHelper.SelectDataValue(cmbDesc1);

            if (DescriptionID1 != 0)
            {
                if (DescriptionID1 == DescriptionID2 || DescriptionID1 == DescriptionID3)
                {
                    GlobalRMS.HandleValidation("Please select different description.");
                    cmbDesc1.SelectedIndex = 0;
                }
            }

            ShowPreview();
        }

        private void cmbDesc2_ValueChanged(object sender, EventArgs e)
        {
            DescriptionID2 = ComboHelper.SelectDataValue(cmbDesc2);

            if (DescriptionID2 != 0)
            {
                if (DescriptionID2 == DescriptionID1 || DescriptionID2 == DescriptionID3)
                {
                    GlobalRMS.HandleValidation("Please select different description.");
                    cmbDesc2.SelectedIndex = 0;
                }
            }

            ShowPreview();
        }

        private void cmbDesc3_ValueChanged(object sender, EventArgs e)
        {
            DescriptionID3 = ComboHelper.SelectDataValue(cmbDesc3);

            if (DescriptionID3 != 0)
            {
                if (DescriptionID3 == DescriptionID1 || DescriptionID3 == DescriptionID2)
                {
                    GlobalRMS.HandleValidation("Please select different description.");
                    cmbDesc3.SelectedIndex = 0;
                }
            }

            ShowPreview();
        }

        /// <summary>
        /// Each keystroke in the one-character separator box redraws the preview.
        /// </summary>
        private void txtSep_ValueChanged(object sender, EventArgs e)
        {
            ShowPreview();
        }
        /// <summary>
        /// Signature of the OK notification; it receives the full generated component collection.
        /// </summary>
        public delegate void OkClickedHandler(ClassComponents ClassComponents);
        /// <summary>
        /// Raised once by btnOk_Click after generation, just before the form closes.
        /// </summary>
        public event OkClickedHandler OkClicked;

    }
}
