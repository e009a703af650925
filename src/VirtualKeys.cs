namespace alnolio
{
    /// <summary>
    /// Codici dei tasti virtuali premuti dal programma
    /// </summary>
    public enum VirtualKeys
    {
        VK_MENU = 0x12
    }
}
