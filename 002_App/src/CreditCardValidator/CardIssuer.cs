/*
 * Card issuers numbered from AmericanExpress = 0 to None = 17, so default(CardIssuer) is
 * AmericanExpress, not Unknown or None.
 */
namespace CreditCardValidator {
    public enum CardIssuer {
        AmericanExpress,
        ChinaUnionPay,
        Dankort,
        DinersClub,
        Discover,
        Hipercard,
        JCB,
        Laser,
        Maestro,
        MasterCard,
        RuPay,
        Solo,
        Switch,
        Visa,
        Humo,
        UzCard,
        Unknown,
        None
    };
}
