using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// A form shown as a child of the main window. The main window activates it and passes
    /// messages between its children through it.
    /// </summary>
    public interface IMDIChild
    {
        void ActivateChild();

        void FormMessageReceived(object sender, FormMessageEventArgs e);

        void SendFormMessage(FormMessageEventArgs e);
    }

    /// <summary>
    /// A form that owns records opened in other forms (a list behind its cards). A card tells it
    /// to bring a record back in step with the database after a save.
    /// </summary>
    public interface IParentForm
    {
        void SynchRecord(int ID, int mode);
    }

    /// <summary>A form opened on behalf of an owner form (a card opened from a list).</summary>
    public interface IChildForm
    {
        IParentForm RecordOwner { get; set; }
    }
}

namespace MELDADEX.APP.Forms.Common
{
    /// <summary>
    /// Moves a card form to another record of its list (first, previous, next, last: the values of
    /// NavigatorAction) and loads that record into the card.
    /// </summary>
    public interface IParentNavigator
    {
        void Navigate(int action, frmBaseCard cardForm);
    }
}
