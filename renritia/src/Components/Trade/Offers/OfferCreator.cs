/*
 * Builds one of the four order classes from a numeric type code, using the parameterless
 * constructor and then setting date, price and volume. The codes 1–4 are the same values each
 * class returns from getID, so an order can be rebuilt from its stored code.
 */
namespace renritia.Components.Trade.Offers
{
    public class OfferCreator
    {
        public OfferCreator() {}

        /// <summary>
        /// Создание заявки
        /// </summary>
        public aOffer CreateOffer(int offerType, System.DateTime dateFrom, double price, int volume)
        {
            aOffer offer = null;

            // Any code outside 1–4 matches no case, so offer stays null and is returned unchanged
            // to the caller.
            switch(offerType)
            {
                case 1:
                    offer = new BuyLimitOffer();
                    break;
                case 2:
                    offer = new BuyStopOffer();
                    break;
                case 3:
                    offer = new SellLimitOffer();
                    break;
                case 4:
                    offer = new SellStopOffer();
                    break;
            }

            // если заявка не создана
            if (offer == null)
                return offer;

            // запись параметров в созданную заявку
            offer.DateFrom = dateFrom;
            // These properties are assigned after construction, because the parameterless
            // constructors leave them unset.
            offer.Price = price;
            offer.Volume = volume;

            return offer;
        }
    }
}
