/*
 * Turns a serial number and edition into a product key and back. Encoding builds a plain code from
 * the product constant, serial and edition, then runs PKey encoding encTimes times. Decoding runs
 * PKey decoding decTimes times, splits the result and rejects keys whose product code differs. The
 * ref overloads encode or decode any string in place.
 */
namespace HelloAloha3
{
    public class AppProductKey {
        public const uint PRODUCT_KEY_HELLO_ALOHA3 = 538309377;  //値を変更したら、PKeyGenerator3 の version を変更する事
        public enum ProductEdition { peNone = 0, peFormal, peTrial };


        /// <summary>
        /// With encTimes 0 the plain code is returned unencoded. A failure in any round returns "",
        /// not a partial result.
        /// </summary>
        public static string EncodeAppProductKey(int serialNo, ProductEdition edition, int encTimes = 1)
        {
            string plainStr = PKey.BuildPlainSerialCode(PRODUCT_KEY_HELLO_ALOHA3, serialNo, (int)edition);

            for (int i = 0; i < encTimes; i++) {
                string encStr;
                if (!PKey.EncodeSerialCode(plainStr, out encStr)) {
                    return "";
                }
                plainStr = encStr;
            }
            return plainStr;
        }

        /// <summary>
        /// decTimes must equal the encTimes used to build the key. Every failure path sets serialNo
        /// to 0 and edition to peNone before returning false.
        /// </summary>
        public static bool DecodeAppProductKey(string productKey, out int serialNo, out ProductEdition edition, int decTimes = 1)
        {
            string tempStr = productKey;
            for (int i = 0; i < decTimes; i++) {
                string decStr = tempStr;

                string plainStr;
                if (!PKey.DecodeSerialCode(decStr, out plainStr)) 
                {
                    serialNo = 0;
                    edition = ProductEdition.peNone;
                    return false;
                }

                tempStr = plainStr;
            }

            uint productCode;
            int edtCode;
            if (!PKey.SeparatePlainSerialCode(tempStr, out productCode, out serialNo, out edtCode)) 
            {
                serialNo = 0;
                edition = ProductEdition.peNone;
                return false;
            }
            // The product constant embedded at encode time separates this application's keys from
            // other products' keys.
            if (productCode != PRODUCT_KEY_HELLO_ALOHA3) 
            {
                serialNo = 0;
                edition = ProductEdition.peNone;
                return false;
            }

            edition = (ProductEdition)edtCode;
            return true;
        }

        public static void EncodeAppProductKey(ref string productKey, int encTimes = 1)
        {
            for (int i = 0; i < encTimes; i++) {
                string encStr;
                if (!PKey.EncodeSerialCode(productKey, out encStr)) {
                    productKey = "";
                    return;
                }
                productKey = encStr;
            }
        }

        public static void DecodeAppProductKey(ref string productKey, int decTimes = 1)
        {
            for (int i = 0; i < decTimes; i++) {
                // The current value is copied first because productKey is also the out target of
                // the decode call.
                string tempStr = productKey;
                if (!PKey.DecodeSerialCode(tempStr, out productKey)) {
                    // Failure in any round replaces the partly decoded value with "".
                    productKey = "";
                    return;
                }
            }
        }
    }
}
