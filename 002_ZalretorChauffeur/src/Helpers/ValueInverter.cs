namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// Inverts a flag both ways (LoginView shows the sign-in part while the account list is hidden): the name LoginView
    /// uses for NegateBooleanConverter.
    /// </summary>
    public class ValueInverter : NegateBooleanConverter
    {
    }
}
