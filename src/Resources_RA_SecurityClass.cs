/*
 * Transforms a string by XOR-ing each character code with the string length and a position bit, so
 * applying EnDecrypt twice returns the original text.
 */
using System;

using SolvoRio.Library_Resources;

namespace SolvoRio.Library_Resources
{
   public class RASecurity
    {
        //Sepected String Encrypt and Decrypt
        public static string EnDecrypt(string StringValue)
        {
            //encrypt and decrypt
            string convertPassword = "";

            for (int i = 1; i <= StringValue.Length; i++)
            {
                // fi is i divided by the length, and Convert.ToInt16 rounds it to 0 or 1: for
                // length 4 the characters are XORed with 4, 4, 5 and 5, since 0.5 rounds to 0.
                Double fi = Convert.ToDouble(i) / Convert.ToDouble(StringValue.Length);

                convertPassword = convertPassword + Convert.ToChar(Convert.ToInt16(Convert.ToChar((StringValue.Substring(i - 1, 1)))) ^ StringValue.Length ^ Convert.ToInt16(fi)).ToString();
            }
            
            //End encrypt and decrypt

            return convertPassword;

        }
    }
}
