using System;


namespace renritia.Interfaces.Payment
{
    /// <summary>
    /// Describes a payment method shown to the user, with links to where it can be used, to support
    /// and to its official site.
    /// </summary>
    public interface IPayment
    {
        string Name                { get; } 
        string Description         { get; }
        Uri    LocationLink        { get; }     //Ссылка на место нахождения легального обменика.
        Uri    HelpLink            { get; }     //Ссылка на страницу поддержки.
        Uri    OfficialSiteLink    { get; }     //Ссылка на официальный сайт.
    }
}
