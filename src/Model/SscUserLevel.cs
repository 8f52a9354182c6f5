namespace ObsaTra.Model
{
    public enum SscUserLevel
    {
        CUSTOMER = 0,
        USER = CUSTOMER,
        TECHNICIAN = 1,
        EXPERT_PLUS = 2,
        EXPERT = EXPERT_PLUS,
        DEVELOPMENT = 3
    }
}
