/*
 * Reduces a set of secure-chat states to the strongest one. Each state maps to a rank, the maximum
 * is taken, and that rank maps back to a state. Unsecure and Discontinue rank lowest, the two
 * request states rank in the middle and Secured ranks highest. States outside these get a marker
 * rank that is skipped.
 */
namespace GUI.WPF.MultiGroupChat.ViewModel
{
    using CryptModule;
    using System.Collections;

    public class SecureChatStateChecker
    {
        private const int RUnsecuredState = 0;
        private const int RRequestSecureState = 1;
        private const int RSecureState = 2;
        private const int RUndefinedState = -1;

        /// <summary>
        /// Several states share a rank, so mapping the rank back loses which of them was seen.
        /// </summary>
        private static int SecureChatStateToValue(SecureChatState secureState)
        {
            switch (secureState)
            {
                case SecureChatState.Unsecure:
                case SecureChatState.Discontinue:
                    return RUnsecuredState;
                case SecureChatState.RequestOut:
                case SecureChatState.RequestIn:
                    return RRequestSecureState;
                case SecureChatState.Secured:
                    return RSecureState;
                default:
                    break;
            }
            return RUndefinedState;
        }

        /// <summary>
        /// Each rank maps back to one state: rank 1 gives RequestOut even if only RequestIn was
        /// present, Discontinue returns as Unsecure, and an unknown rank gives Unsecure.
        /// </summary>
        private static SecureChatState ValueToSecureChatState(int valueState)
        {
            var secureState = SecureChatState.Unsecure;
            switch (valueState)
            {
                case RUnsecuredState:
                    secureState = SecureChatState.Unsecure;
                    break;
                case RRequestSecureState:
                    secureState = SecureChatState.RequestOut;
                    break;
                case RSecureState:
                    secureState = SecureChatState.Secured;
                    break;
                default:
                    break;
            }

           return secureState;
        }
        public static SecureChatState GetMaxSecureState(IEnumerable secureStates)
        {
            // Starting from the unsecured rank means an empty collection, or one holding only
            // unmapped states, yields Unsecure.
            int max = RUnsecuredState;
            foreach (var item in secureStates)
            {
                // Elements must be boxed SecureChatState values. For example, {Unsecure,
                // RequestIn, Discontinue} gives ranks 0, 1 and 0, so the maximum is 1 and the
                // result is RequestOut.
                int val = SecureChatStateToValue((SecureChatState)item);
                if (val != RUndefinedState && val > max)
                {
                    max = val;
                }
            }
            return ValueToSecureChatState(max);
        }
    }
}
