// The drawing helper imports this namespace but uses none of its members; logging of the
// libraries is GarsaVik.AiOnsiteCommonLib.Utils.LogHelper (log4net). The namespace is declared
// here so that import resolves.
namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils.Log
{
}
