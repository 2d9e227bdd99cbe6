namespace SmartGolfScorecard
{
    /// <summary>
    /// An entry of a list box: ValueMember binds to ID and DisplayMember to Value.
    /// </summary>
    public class ListBoxItem
    {
        public int ID { get; set; }
        public string Value { get; set; }
    }
}
