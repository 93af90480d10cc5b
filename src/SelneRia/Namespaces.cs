// Namespaces of the POS side that files of the program import with `using` but take no type
// from. An empty declaration is enough for the using directive to compile.
namespace SelneRia.POP.Logic.Admin { }
namespace SelneRia.POP.Logic.Admin.Constants { }
namespace SelneRia.POP.Logic.Admin.Models { }
namespace SelneRia.POS.Class.Print.Receipt { }
namespace SelneRia.POS.Common { }
namespace SelneRia.POS.Controls { }
namespace SelneRia.POS.Core.Shared.Contracts.Services { }
namespace SelneRia.POS.Core.Shared.Extensions { }
namespace SelneRia.POS.Core.Shared.Logging { }
namespace SelneRia.POS.Core.Shared.Service.Logging { }
namespace SelneRia.POS.Data.BusObj { }
namespace SelneRia.POS.Device.NewReceiptPrinter.Enumerations { }
namespace SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Enumerations { }
namespace SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter { }
namespace SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter.Enums { }
namespace SelneRia.POS.Forms.Common { }
namespace SelneRia.POS.UI.Receipt { }
