/*
 * Builds 8-character passwords from three character sets using a cryptographic random source.
 * Generate chooses each character's set from the previous character's code modulo 3. Every pick
 * draws an index through getCryptographicRandomNumber, which redraws random words that fall above
 * a cut-off so the modulo does not favour low indexes.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public class PasswordGenerator
    {
        private const Int32 PasswordLength = 8;

        private readonly RNGCryptoServiceProvider _rng;
        private readonly Char[] _pwdNumericArray = "23456789".ToCharArray();

        private readonly Char[] _pwdUpperArray = "ABCDEFGHJKLMNPQRSTUVWXYZ".ToCharArray();
        private readonly Char[] _pwdLowerArray = "abcdefghijkmnopqrstuvwxyz".ToCharArray();
        
        public PasswordGenerator()
        {
            this._rng = new RNGCryptoServiceProvider();
        }

        public String Generate()
        {
            StringBuilder password = new StringBuilder(PasswordLength);
            // Zero selects the lowercase set for the first character. After that, the chosen
            // character's code decides: 'a' is 97, and 97 % 3 is 1, so the next character comes
            // from the uppercase set.
            Int32 prevChar = 0;
            for (Int32 i = 0; i < PasswordLength; i++)
            {
                Char current;
                switch (prevChar%3)
                {
                    case 0:
                        current = this.getRandomLower();
                        prevChar = current;
                        break;

                    case 1:
                        current = this.getRandomUpper();
                        prevChar = current;
                        break;

                    default:
                        current = this.getRandomNumeric();
                        prevChar = current;
                        break;
                }
                password.Append(current);
            }
            return password.ToString();
        }

        protected Int32 getCryptographicRandomNumber(Int32 lBound, Int32 uBound)
        {
            // Assumes lBound >= 0 && lBound < uBound
            // returns an int >= lBound and < uBound
            UInt32 urndnum;
            Byte[] rndnum = new Byte[4];
            // With a range of one the only answer is lBound, so no random bytes are drawn.
            if (lBound == uBound - 1)
            {
                // test for degenerate case where only lBound can be returned
                return lBound;
            }

            // Largest multiple of the range that fits in UInt32. For a range of 7, UInt32.MaxValue
            // is 4294967295 and its remainder by 7 is 3, so the cut-off is 4294967292 and the four
            // values at or above it are redrawn.
            UInt32 xcludeRndBase = (UInt32.MaxValue - (UInt32.MaxValue % (uint)(uBound - lBound)));
 
            do
            { 
                this._rng.GetBytes(rndnum); 
                urndnum = BitConverter.ToUInt32(rndnum,0); 
            } while (urndnum >= xcludeRndBase); 

            return (Int32)(urndnum % (uBound - lBound)) + lBound;
        }

        private Char getRandomUpper()
        {
            // Passes the array's first and last index as the bounds for the random index.
            Int32 upperBound = this._pwdUpperArray.GetUpperBound(0);
            Int32 charValue = this.getCryptographicRandomNumber(this._pwdUpperArray.GetLowerBound(0), upperBound);
            return this._pwdUpperArray[charValue];
        }

        private Char getRandomLower()
        {
            Int32 upperBound = this._pwdLowerArray.GetUpperBound(0);
            Int32 charValue = this.getCryptographicRandomNumber(this._pwdLowerArray.GetLowerBound(0), upperBound);
            return this._pwdLowerArray[charValue];
        }

        private Char getRandomNumeric()
        {
            Int32 upperBound = this._pwdNumericArray.GetUpperBound(0);
            Int32 charValue = this.getCryptographicRandomNumber(this._pwdNumericArray.GetLowerBound(0), upperBound);
            return this._pwdNumericArray[charValue];
        }
    }
}
