namespace BraviRex.Registration
{
    /// <summary>
    /// The licence check of the suite's tools. The key scheme and where a registration is kept
    /// are not in this code, so no registration is ever found: every product stays unregistered.
    /// </summary>
    public class KeyVerify
    {
        public bool proverka(out string name, out int quantity, string productCode)
        {
            name = string.Empty;
            quantity = 0;
            return false;
        }
    }
}
