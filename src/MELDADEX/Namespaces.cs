// Namespaces that files of the program import with `using` but take no type from (besides the
// MELDADEX.APP ones, see MELDADEX/APP/Namespaces.cs). An empty declaration is enough for the
// using directive to compile.
namespace MELDADEX.AdminConsole.Entities.Enumerations { }
namespace MELDADEX.AR.AddIn { }
namespace MELDADEX.AR.BO { }
namespace MELDADEX.AR.Core.Shared.Customers.Entities { }
namespace MELDADEX.AR.Core.Shared.Customers.Extentions { }
namespace MELDADEX.AR.DB { }
namespace MELDADEX.AR.DB.DO { }
namespace MELDADEX.Base.Common.UIService { }
namespace MELDADEX.CardConnect { }
namespace MELDADEX.CommonDB { }
namespace MELDADEX.EFT { }
namespace MELDADEX.Eft { }
namespace MELDADEX.Eft.Common { }
namespace MELDADEX.GIFT.Cards { }
namespace MELDADEX.RMS { }
namespace MELDADEX.RMS.AR.DB { }
namespace MELDADEX.RMS.DB { }
namespace MELDADEX.RMS.FMS.Admin.Shared.Versioning { }
namespace MELDADEX.RMSPOP.Assemblers.SerivceClients.EFT { }
namespace MELDADEX.RMSPOP.Common.BO { }
namespace MELDADEX.RMSPOP.Common.Resources { }
namespace MELDADEX.RMSPOP.Common.Utilities { }
namespace MELDADEX.RMSPOP.Common.Utility { }
namespace MELDADEX.RMSPOP.Common.ValueObjects { }
namespace MELDADEX.RMSPOP.Controller { }
namespace MELDADEX.RMSPOP.Resources { }
namespace MELDADEX.RMSPOP.Forms.Base.SR { }
namespace MELDADEX.SR.BO { }
namespace MELDADEX.Store.Core.EntityFramework.Extensions { }
namespace MELDADEX.WF.Base { }

// Imported at the top of single files under names outside MELDADEX.
namespace CommonEvents { }
namespace Envision.Controls.Helpers { }
namespace GlobalRetail.DataAccess { }
namespace JCS { }
namespace Metadata { }
namespace PopServerService.POS { }
namespace RetailHero.POS.Core { }
namespace RetailHero.POS.Core.Shared { }
namespace RMS.BO { }
namespace RMS.DB { }
