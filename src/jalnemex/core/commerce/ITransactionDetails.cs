/*
 * Exposes only whether a transaction is valid, as a read-only flag.
 */
namespace jalnemex.core.commerce {

	public interface ITransactionDetails {	

		bool IsTrasactionValid {
			get;
		}
	}
}
