namespace SolneVik.Infrastructure.Interface.BusinessEntities
{
    /// <summary>The user's personal profile; Office holds an office id.</summary>
    public class ProfileInfo
    {
        public string Title { get; set; }
        public string TelephoneNo { get; set; }
        public string FaxNo { get; set; }
        public string MobileNo { get; set; }
        public string PageNo { get; set; }
        public string Email { get; set; }
        public string Office { get; set; }
    }
}
