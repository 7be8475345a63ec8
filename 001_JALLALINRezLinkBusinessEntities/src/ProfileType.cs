namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The profile scenarios a reservation's interested party is checked against
    /// </summary>
    public static class ProfileType
    {
        public const string AccountPax = "AccountPax";
        public const string BillingAgent = "BillingAgent";
        public const string Pilot = "Pilot";
        public const string AccountBookingAgent = "AccountBookingAgent";
    }
}
