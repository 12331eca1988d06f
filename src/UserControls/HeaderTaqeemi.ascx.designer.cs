namespace taqeemi
{
    public partial class HeaderTaqeemi
    {
    }
}
