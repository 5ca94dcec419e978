namespace SDK.CrossCutting
{
    /// <summary>
    /// The credentials given at sign-in; IBasicLogin is the user name/password form.
    /// </summary>
    public interface ILogin
    {
    }
}
