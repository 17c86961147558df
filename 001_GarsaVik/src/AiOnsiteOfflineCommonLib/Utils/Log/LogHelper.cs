namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils.Log
{
}
