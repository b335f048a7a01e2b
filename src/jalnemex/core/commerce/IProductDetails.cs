/*
 * Exposes read-only product information, giving the price both as a double and as ready-made text.
 */
namespace jalnemex.core.commerce {

	public interface IProductDetails {

		string ProductId {
			get;
		}

		string Title {
			get;
		}

		string Description {
			get;
		}

		string Currency {
			get;
		}

		double PriceValue {
			get;
		}

		string PriceText {
			get;
		}
	}

}
