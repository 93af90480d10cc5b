/*
 * Shared display text for the inventory tiles, the category, password, item alias, kit, build-kit,
 * matrix, wizard, printer and membership screens. It holds captions, labels, and validation or
 * confirmation messages. Every member is a public const string, so its value is copied at compile
 * time into each assembly that reads it; after a text changes, other assemblies that use it must
 * be rebuilt before they show the new text. The class has no state and no methods. Some texts
 * repeat under different names, so changing one constant does not change its twins.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public class Repository
    {
        #region Tiles Consts
        /// <summary>
        /// Tile captions are plain labels with no format placeholders, and the same strings are
        /// used for display and comparison. A change to one alters both what the user sees and any
        /// code that matches on the text.
        /// </summary>
        public const string cAvailable = "Available";
        public const string cOnOrder = "On order";
        public const string cRestockLevel = "Restock level";
        public const string cReorderPoint = "Reorder point";
        public const string cMinimumOrder = "Minimum order";
        public const string cMPQ = "MPQ";
        public const string cSuggestedQty = "Suggested qty";
        public const string cCommitte = "Committed";
        public const string cCost = "Cost";
        public const string cLastCost = "Last cost";
        public const string cPrice = "Price";
        public const string cSupplier = "Supplier";
        public const string cThisWeek = "This week";
        public const string cLastWeek = "Last week";
        public const string cThisMonth = "This month";
        public const string cLastMonth = "Last month";
        public const string cThisYear = "This year";
        public const string cLastYear = "Last year";
        public const string cQuantity = "Quantity";
        public const string cSales = "Sales";
        public const string cProfit = "Profit";
        public const string cPONumber = "PO number";
        public const string cDatePlaced = "Date placed";
        public const string cQtyOrdered = "Qty ordered";
        public const string cQtyRecvd = "Qty received";
        public const string cProfitMargin = "Profit Margin";
        public const string cInvTurnsByCost = "Inv. Turns by Cost";
        public const string cInvTurnsByQty = "Inv. Tunrs by Qty.";
        public const string cGMROI = "GMRIO";
        #endregion

        #region Category

        /// <summary>
        /// A confirmation question rather than an error; the three messages after it are validation
        /// errors for the category code and description.
        /// </summary>
        public const string cDeleteCategory = "Delete Category ?";
        public const string cCodeDescmustunique = "Code And Description must be unique";
        public const string cCodeCanNotBeBlank = "Code can not be blank";
        public const string cDescCanNotBeBlank = "Description can not be blank or contain only spaces";
        #endregion

        #region Password
        /// <summary>
        /// cSelectDepartment has the same text as cDepartmentcannotbeblank further down; they are
        /// separate constants.
        /// </summary>
        public const string cCodemustunique = "Code must be unique";
        public const string cTitlemustunique = "Title must be unique";
        public const string cSelectDepartment = "Please select department";
        #endregion

        #region ItemAlias
        public const string cItemllokupcodecannotbeblank = "Item lookup Code can not be blank or contain only spaces";
        public const string cItemLookupCodeMustbeUnique = "Item Lookup Code must be unique.";
        /// <summary>
        /// States the rule that restock level must be at least the reorder point. This class only
        /// supplies the text and does not enforce the rule.
        /// </summary>
        public const string crestockLevelMustbeGreater = "Restock level must be greater than or equal to reorder point.";
        public const string cSupplierisAlreadyListed = "That supplier is already listed for this item.";
        public const string cDuplicateAlias = "You entered an alias that is already being used as an Item Lookup Code or Alias for another item.";
        public const string cBlankAlias = "Alias cannot be blank, or contain only spaces!";
        public const string cBlankTitle = "Title cannot be blank, or contain only spaces!";
        #endregion

        #region TagalongItems

        public const string cTagQuantity = "Tag along quantity must be greater than zero.";

        public const string cParentQuantity = "Parent quantity must be greater than zero.";

        public const string cCircularRelation = "That relationship will create a Circular Reference, and is not allowed.";
        #endregion

        #region Kit

        public const string cCanNotPointToItself = "Tag along item can not point to itself.";
        /// <summary>
        /// A sentence fragment ending in a space, and cCanNotBlank starts in lower case. Together,
        /// cSerialNumber + cCanNotBlank reads "Serial number can not be blank, or contain only
        /// spaces!".
        /// </summary>
        public const string cSerialNumber = "Serial number ";
        public const string cCanNotBlank = "can not be blank, or contain only spaces!";
        public const string cSerialCount = "you must specify a count of serial number to generate!";
        public const string cCanNotPointToItselfParent = "parent item can not point to itself.";
        public const string cKitNotAllowed = "Kit items may not be added to kits.";
        public const string cSNVocNotAllowed = "Serialized and voucher items may not be added to kits.";
        #endregion

        #region BuildKits
        public const string cSelectCreateMode = "Please select create mode";
        /// <summary>
        /// Three caption pairs, one per serial number slot 1 to 3, matching the three serial number
        /// fields an item record carries.
        /// </summary>
        public const string cSerialNumber1 = "Serial number &1:";
        public const string cSerialPrefix1 = "Serial &1 prefix:";
        public const string cSerialNumber2 = "Serial number &2:";
        public const string cSerialPrefix2 = "Serial &2 prefix:";
        public const string cSerialNumber3 = "Serial number &3:";
        public const string cSerialPrefix3 = "Serial &3 prefix:";
        /// <summary>
        /// Each pair puts a count caption above a prompt for how many kits to build or break out.
        /// The last two lines label the resulting totals.
        /// </summary>
        public const string cBuildCaption1 = "Components exist to build:";
        public const string cBuildCaption2 = "Enter number to build:";
        public const string cBreakoutCaption1 = "Currently there are:";
        public const string cBreakoutCaption2 = "Enter number to breakout:";
        public const string cKitsTobeBuild = "Kits to be build:";
        public const string cKitsTobeBrokenout = "Kits to be broken out:";
        #endregion

        #region InventoryControl
        /// <summary>
        /// Contains a carriage return and line feed, so the question shows on a second line under
        /// the warning.
        /// </summary>
        public const string cConfirmDelete = "The selected entry will be deleted.\r\n This operation can NOT be undone, do you wish to continue?";
        #endregion

        #region matrixitem
        public const string cCellCanNotBeBlank = "Cell can not be blank.";
        public const string cDimensionSetCanNotBeBlank = "Dimension set can not be blank.";
        public const string cDimensionDescCanNotBeBlank = "Dimension description can not be blank.";
        public const string cDimensionAttributesCanNotBeBlank = "Dimension should have atleast one attribute and code.";
        /// <summary>
        /// A yes/no question, and its text tells the user to answer NO to edit the component items
        /// first. Any change to the wording must keep that meaning in line with how the answer is
        /// handled.
        /// </summary>
        public const string cConfirmsCreateCompItems = "You can apply your new attributes to your component items.To do this, click NO in this message, and then make your desired changes int the list of component items. Otherwise, RR Optical Module will create new component items for every dimension and attribute combination.\r\n \r\nAre you ready to continue with creating the new component items?";
        public const string cAtleastOneDimension = "You must first create at least one dimension.";
        public const string cAtleastOneAttribute = "should have at least one Attribute and Code.";
        public const string cDimensionCanNotBeBlank = "description can not be blank.";
        /// <summary>
        /// cDimension ends in a space and several texts here start in lower case, so they can
        /// follow it. For example, cDimension + cDimensionCanNotBeBlank reads "Dimension
        /// description can not be blank.", and cCode starts with a space so it can follow other
        /// text.
        /// </summary>
        public const string cDimension = "Dimension ";
        public const string cCode = " code";
        #endregion

        #region Matrix Relationship
        public const string cCreateAleastOneDimension = "You must create atleast one dimension.";
        public const string cCreateComponentItems = "Your changes to the attributes or dimensions for this matrix item are not complete. To complete the changes, you must click CreateComponents Items before saving this matrix item.";
        #endregion

        #region New Item Wizard
        public const string cWelcomeToNewItemWizard = "Welcome to the New Item Wizard";
        public const string cNext = "Next";
        public const string cFinish = "Finish";
        public const string cConfirmItemSave = "You are about to create this item. Do you want to continue?";
        public const string cSelectDiffCode = "Please select different code.";
        public const string cSelectDiffDesc = "Please select different description.";
        /// <summary>
        /// The only constant here with a {0} placeholder, so it must go through string.Format. For
        /// example, string.Format(cComponentsNotDefined, "A100") gives "There are no component
        /// items for the item: A100".
        /// </summary>
        public const string cComponentsNotDefined = "There are no component items for the item: {0}";
        public const string cExistWizard = "Do you wish to exit the wizard ?";
        public const string cItemCreated = "Items successfully created.";
        public const string cEnterMaxtixILC = "Please Enter Matrix ItemLookupCode";
        public const string cUniqueMatrixILC = "Please Enter Unique Matrix ItemLookupCode";
        public const string cSelectDimension = "Please Select dimensions";
        #endregion

        #region ItemSkeleton
        public const string cAboutToCreate = "You are about to create new item, do you wish to continue?";
        #endregion

        #region MatrixRelationship

        #endregion

        /// <summary>
        /// Three fixed marker texts that differ only in their leading words.
        /// </summary>
        public const string cCreatedByRROPT = "Created By RR OPTICAL MODULE";
        public const string cApprovedByRROPT = "Approved By RR OPTICAL MODULE";
        public const string cCreatedAndApprovedByRROPT = "Created And Approved By RR OPTICAL MODULE";
        
        #region Item main form & Matrix item form
        /// <summary>
        /// Same text as cDescCanNotBeBlank in the Category region; the rest are one message per
        /// required item field.
        /// </summary>
        public const string cDescriptioncannotbeblank = "Description can not be blank or contain only spaces";
        public const string cExtDescriptioncannotbeblank = "Extended Description can not be blank or contain only spaces";
        public const string cDepartmentcannotbeblank = "Please select department";
        public const string cCategorycannotbeblank = "Please select category";
        public const string cSubDescription1cannotbeblank = "Sub Description 1 can not be blank or contain only spaces";
        public const string cSubDescription2cannotbeblank = "Sub Description 2 can not be blank or contain only spaces";
        public const string cSubDescription3cannotbeblank = "Sub Description 3 can not be blank or contain only spaces";
        public const string cBinLocationcannotbeblank = "Bin Location can not be blank or contain only spaces";
        public const string cWeightcannotbeblank = "Please enter weight";
        #endregion

        #region PrinterEditorForm
        /// <summary>
        /// Both messages state a requirement that applies per printer or per enabled device, not
        /// once per form.
        /// </summary>
        public const string cReceiptformatcannotbeblank = "A receipt format must be specified for each printer used to journal or print.";
        public const string cDevicenamecannotbeblank = "A device name must be specified for each enabled device.";
        #endregion

        #region RR_Member
        /// <summary>
        /// cRefNumberblank is a yes/no question offering to generate a reference number, while
        /// cRefNotBlank is the plain error for a blank one.
        /// </summary>
        public const string cRefNumberblank = "The reference number has been blank, do you want to automatically  generate a reference number?";
        public const string cRefNotBlank = "The referance number cannot be blank or contain only spaces.";
        #endregion
    }
}
