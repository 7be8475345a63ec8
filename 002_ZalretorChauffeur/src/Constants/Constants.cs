namespace Zalretor.Chauffeur.Constants
{
    // Holder of the app's constants namespace; the values live in the classes and enums beside it.
    public static class Constants
    {
    }
}
