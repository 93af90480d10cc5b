// Namespaces of the framework that files of the program import with `using` but take no type from.
// An empty declaration is enough for the using directive to compile.
namespace MELDADEX.APP.DB { }
namespace MELDADEX.APP.DB.DO { }
namespace MELDADEX.APP.DB.LookUp { }
namespace MELDADEX.APP.BO.Common { }
namespace MELDADEX.APP.BO.Reports { }
namespace MELDADEX.APP.BOCoreLib { }
namespace MELDADEX.APP.Common.Controls { }
namespace MELDADEX.APP.Core.Service.Contracts.DataContracts.Custom { }
namespace MELDADEX.APP.Core.Service.Contracts.DataContracts.Generic { }
namespace MELDADEX.APP.Core.Shared.CommandService { }
namespace MELDADEX.APP.Core.Shared.ComponentModel { }
namespace MELDADEX.APP.Core.Shared.Constants { }
namespace MELDADEX.APP.Core.Shared.Global { }
namespace MELDADEX.APP.Core.Shared.SalesRepresentative { }
namespace MELDADEX.APP.Forms.Base { }
namespace MELDADEX.APP.Forms.Common.Editors { }
namespace MELDADEX.APP.Forms.Forms { }
namespace MELDADEX.APP.Forms.Helpers { }
namespace MELDADEX.APP.Forms.Utils.AppForms { }
namespace MELDADEX.APP.ServiceClient.Core { }
