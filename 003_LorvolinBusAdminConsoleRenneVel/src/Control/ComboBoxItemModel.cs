namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Content of a ComboBoxItem built in code (the ALC/ELC and shutter list): the text shown, the
    /// value key, the enum field it stands for and that field's camera value. Written
    /// from its callers.
    /// </summary>
    public class ComboBoxItemModel
    {
        public string DisplayMember { get; set; }

        public string SelectedValue { get; set; }

        public object EnumFiled { get; set; }

        public string EnumValue { get; set; }

        /// <summary>
        /// A ComboBoxItem whose Content is this model shows this text.
        /// </summary>
        public override string ToString()
        {
            return DisplayMember ?? string.Empty;
        }
    }
}
