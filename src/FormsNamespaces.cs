// Namespaces under MELDADEX.RMSPOP.Forms that single files import with `using` but take no type
// from. An empty declaration is enough for the using directive to compile. None of these names is
// used as a bare qualifier inside MELDADEX.RMSPOP.Forms, so they hide nothing (unlike Common or
// Forms, which must never be declared here).
namespace MELDADEX.RMSPOP.Forms.Controls { }
namespace MELDADEX.RMSPOP.Forms.Extended { }
namespace MELDADEX.RMSPOP.Forms.Interface { }
namespace MELDADEX.RMSPOP.Forms.MER { }
namespace MELDADEX.RMSPOP.Forms.Relations { }
namespace MELDADEX.RMSPOP.Forms.Support { }
