namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// ポップアップタイプ
    /// </summary>
    public enum ExpandPopType
    {
        /// <summary>
        /// ラジオボタンのみ
        /// </summary>
        Radios,

        /// <summary>
        /// ラジオボタンとテキスト
        /// </summary>
        RadioAndText,

        /// <summary>
        /// テキストとチェックボックス
        /// </summary>
        TextAndCheckBox,

        /// <summary>
        /// テキストのみ
        /// </summary>
        Text,
    }
}
