/*
 * Holds the shared plumbing for calls to the outside API: posting a JSON payload with headers,
 * recording each call in the database through stored procedures the caller names, masking card
 * numbers, making reference strings, and AES encryption and decryption. A typical flow posts with
 * ThirdPartyResponse, reads the body, then records it with SaveLogAsync or
 * SaveTransactionLogAsync; SaveTransactionAsync instead takes a log id already stored. Every
 * recording method marks a call "Success" or "Failed" from IsSuccessStatusCode, so any 2xx status
 * counts as success. One HttpClient and one Random serve every call for the life of the process.
 */
using PELNODEX.Contract.Requests.CallBack;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using Dapper;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Repositories
{
    public static class ThirdParty
    {
        /// <summary>
        /// Random.Shared may be used from several threads at once, which matters because
        /// ReferenceGenerator is static and can run concurrently.
        /// </summary>
        private static readonly Random random;
        /// <summary>
        /// One client is reused by every post, so its connections are pooled rather than opened per
        /// request, and its default settings apply to all calls.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        static ThirdParty()
        {
            random = Random.Shared;
        }

        /// <summary>
        /// Posts the payload as JSON to api_Link + endPointName, joined with no separator, so one
        /// of the two must carry the slash. A non-success status does not throw: the response is
        /// returned and the caller decides what to do. A fresh value from Token.GenerateToken goes
        /// in the Token header of every request.
        /// </summary>
        public static async Task<HttpResponseMessage> ThirdPartyResponse(object payload, string endPointName, CancellationToken cancellationToken, string api_Link)
        {
            string apiUrl = api_Link + endPointName;

            // System.Text.Json keeps the anonymous-object property names as written, so { number,
            // type } is sent as {"number":...,"type":...}.
            var payloadJson = System.Text.Json.JsonSerializer.Serialize(payload);
            using var request = new HttpRequestMessage(HttpMethod.Post, apiUrl);

            request.Content = new StringContent(payloadJson, System.Text.Encoding.UTF8, "application/json");
            string tokenValue = Token.GenerateToken();
            request.Headers.Add("accept", "application/json");
            request.Headers.Add("Token", tokenValue);
            request.Headers.Add("Authorisedkey", "YOUR_AUTHORISED_KEY");
            HttpResponseMessage response = await client.SendAsync(request, cancellationToken);
            // The text read here is dropped. Because SendAsync buffers the whole body by default,
            // callers can still read response.Content again afterwards.
            await response.Content.ReadAsStringAsync();
            return response;

        }

        /// <summary>
        /// Records a finished call in two steps. The API log is written first, and its returned id
        /// becomes the transaction row's ApiLogId, so the order cannot be swapped. Both rows get
        /// the same Success/Failed status. CreatedBy is the user id as text in the log and as an
        /// int in the transaction.
        /// </summary>
        public static async Task<int> SaveTransactionLogAsync(int userid, int tenantId, TransactionEnums txnType, string refId, string endPointName, string apiName, string canumber, decimal amount, string requestBody, string responseBody, HttpResponseMessage response, CancellationToken cancellationToken, IDatabaseConnection dbConnection, string insertAPILogSP, string saveTxnSP)
        {
            int apiLogId = await SaveAPILog.SaveLog(new Entities.SaveAPILogEntities
            {
                TenantID = tenantId,
                Endpoint = endPointName,
                APIName = apiName,
                Request = requestBody,
                Response = responseBody,
                ResponseCode = (int)response.StatusCode,
                Status = response.IsSuccessStatusCode ? "Success" : "Failed",
                CreatedBy = userid.ToString(),
            }, dbConnection, insertAPILogSP, cancellationToken);


            return await SaveTransactions.SaveTransaction(new SaveTransactionEntities
            {
                TenantId = tenantId,
                UserId = userid,
                TransactionType = txnType,
                ApiLogId = apiLogId,
                ReferenceId = refId,
                canumber = canumber,
                Amount = amount,
                Status = response.IsSuccessStatusCode ? "Success" : "Failed",
                CreatedBy = userid
            }, saveTxnSP, cancellationToken, dbConnection);
        }


        /// <summary>
        /// Writes the same transaction row as SaveTransactionLogAsync but no log. The caller
        /// supplies apiLogId, for example the id returned earlier by SaveLogAsync.
        /// </summary>
        public static async Task<int> SaveTransactionAsync(int userid, int tenantId, TransactionEnums txnType, int apiLogId, string refId, string canumber, decimal amount, HttpResponseMessage response, CancellationToken cancellationToken, IDatabaseConnection dbConnection, string saveTxnSP)
        {


            return await SaveTransactions.SaveTransaction(new SaveTransactionEntities
            {
                TenantId = tenantId,
                UserId = userid,
                TransactionType = txnType,
                ApiLogId = apiLogId,
                ReferenceId = refId,
                canumber = canumber,
                Amount = amount,
                Status = response.IsSuccessStatusCode ? "Success" : "Failed",
                CreatedBy = userid
            }, saveTxnSP, cancellationToken, dbConnection);
        }

        /// <summary>
        /// Builds a recharge record from the operator, account number, amount and reference. Ackno,
        /// Operator and Message are left as empty strings, and the status comes from the HTTP
        /// response.
        /// </summary>
        public static async Task<int> SaveRechargeTxnAsync(int userid, int tenantId, string canumber, decimal amount, string operatorId, string refId, HttpResponseMessage response, CancellationToken cancellationToken, IDatabaseConnection dbConnection, string saveTxnSP)
        {


            return await SaveTransactions.SaveRechargeTransaction(new RechargeParam
            {
                Operatorid = operatorId,
                Canumber = canumber,
                Amount = amount,
                Ackno = "",
                Operator = "",
                Referenceid = refId,
                Status = response.IsSuccessStatusCode ? "Success" : "Failed",
                Message = ""

            }, saveTxnSP, cancellationToken, dbConnection);
        }

        /// <summary>
        /// Writes the API log with explicitly named @ parameters instead of an entity, and returns
        /// the int the procedure gives back.
        /// </summary>
        public static async Task<int> SaveLogAsync(int tenantId, string endPointName, string apiName, string requestBody, string responseBody, HttpResponseMessage response, int userid, CancellationToken cancellationToken, IDatabaseConnection dbConnection, string insertAPILogSP)
        {
            int logId = 0;
            var parameters = new DynamicParameters();
            parameters.Add("@TenantID", tenantId);
            parameters.Add("@APIName", apiName);
            parameters.Add("@Request", requestBody);
            parameters.Add("@Response", responseBody);
            parameters.Add("@Endpoint", endPointName);
            // StatusCode is an HttpStatusCode enum; Dapper sends it as its underlying integer, for
            // example 200 for OK.
            parameters.Add("@ResponseCode", response.StatusCode);
            parameters.Add("@Status", response.IsSuccessStatusCode ? "Success" : "Failed");
            // CreatedBy goes in as an int here, whereas SaveAPILog.SaveLog passes it as a string.
            parameters.Add("@CreatedBy", userid);


            using (var connection = dbConnection.CreateConnection())
            {
                // If the procedure returns no row or a null, Dapper converts it to 0 for int, the
                // same as the initial logId.
                logId = await connection.ExecuteScalarAsync<int>(insertAPILogSP, parameters, commandType: CommandType.StoredProcedure);

            }
            return logId;
        }







        // A card number as logs may hold it: every digit but the last four replaced by X.
        public static string MaskCardNumber(string cardNumber)
        {
            // Only a digit followed directly by four more digits is replaced. So
            // "4111111111111111" becomes "XXXXXXXXXXXX1111", while "4111-1111-1111-1111" stays
            // unchanged because no digit there has four digits right after it. Null gives an empty
            // string.
            return Regex.Replace(cardNumber ?? "", @"\d(?=\d{4})", "X");
        }

        /// <summary>
        /// Picks 10 characters independently from the 36 upper-case letters and digits, giving
        /// 36^10 possible values, for example a string shaped like "Q7K2ZP0M4D".
        /// </summary>
        public static string ReferenceGenerator()
        {
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 10)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }






        #region decryption 

        /// <summary>
        /// Groups AES-CBC helpers that turn text into Base64 ciphertext and back. Key and IV
        /// strings become bytes through ASCII, so a key must be 16, 24 or 32 characters and an IV
        /// 16 characters; any other length throws. Text is written as UTF-8 and padded with PKCS7
        /// by default. Output from any encrypt method here therefore decrypts with any decrypt
        /// method given the same key and IV.
        /// </summary>
        public class AES
        {


            // Set at start from the AES:CryptKey and AES:InitVector settings.
            public static string cryptKey;
            /// <summary>
            /// Within this class only CryptAESIn reads this field. DecryptAESIn has a parameter of
            /// the same name that hides it inside that method.
            /// </summary>
            public static string init_Vector;

            /// <summary>
            /// Encrypts with the static cryptKey and init_Vector, so both must be set before the
            /// first call. A null key throws ArgumentNullException from GetBytes, which is not
            /// caught here. A CryptographicException, such as one from a key of the wrong length,
            /// is turned into a returned message string in place of ciphertext, so callers get a
            /// string either way.
            /// </summary>
            public static string CryptAESIn(string textToCrypt)
            {
                // Receives a string and this is encrypted through Rijndael AES
                // algorithm and returns a Base64 encrypted string
                // Needs Cryptography namespace
                // Uses a key and initialization vector customized for your application.
                try
                {
                    byte[] key = Encoding.ASCII.GetBytes(cryptKey);
                    byte[] VectorArray = Encoding.ASCII.GetBytes(init_Vector);

                    using (var rijndael = new RijndaelManaged { Key = key, IV = VectorArray, Mode = CipherMode.CBC })
                    {
                        var encryptor = rijndael.CreateEncryptor(key, VectorArray);

                        using (var MemStream = new System.IO.MemoryStream())
                        {
                            using (var CrypStream = new CryptoStream(MemStream, encryptor, CryptoStreamMode.Write))
                            {

                                using (var swEncrypt = new StreamWriter(CrypStream))
                                {
                                    swEncrypt.Write(textToCrypt);
                                }

                                // ToArray runs only after the StreamWriter is disposed, which
                                // closes the CryptoStream and writes the final padded block;
                                // reading earlier would drop that block. For example, 5 bytes of
                                // text pad to one 16-byte block, which is 24 Base64 characters,
                                // and 16 bytes of text become 32 bytes, which is 44 characters.
                                return Convert.ToBase64String(MemStream.ToArray());
                            }
                        }
                    }
                }
                catch (CryptographicException e)
                {
                    return "A Cryptographic error occurred: {0} " + e.Message;
                }
            }

            /// <summary>
            /// Decrypts with the key and IV passed in, not the static fields. A wrong key usually
            /// fails the padding check, and that CryptographicException is rethrown with a prefixed
            /// message. A wrong IV only garbles the first 16 bytes of the result, with no error.
            /// Text that is not valid Base64 throws FormatException, which is not caught.
            /// </summary>
            public static string DecryptAESIn(string cipherData, string crypt_key, string init_Vector)
            {
                // Receives a encrypted string and this is decrypted through Rijndael AES
                // algorithm and returns a string
                // Needs Cryptography namespace
                // Uses a key and initialization vector customized for your application.
                try
                {
                    byte[] key = Encoding.ASCII.GetBytes(crypt_key);
                    byte[] VectorArray = Encoding.ASCII.GetBytes(init_Vector);
                    using (var rijndael = new RijndaelManaged { Key = key, IV = VectorArray, Mode = CipherMode.CBC })
                    {
                        var decryptor = rijndael.CreateDecryptor(key, VectorArray);

                        using (var MemStream = new MemoryStream(Convert.FromBase64String(cipherData)))
                        {
                            using (var CrypStream = new CryptoStream(MemStream, decryptor, CryptoStreamMode.Read))
                            {
                                using (var StreamRead = new StreamReader(CrypStream))
                                {
                                    return StreamRead.ReadToEnd();
                                }
                            }
                        }
                    }
                }
                catch (CryptographicException ex)
                {
                    throw new CryptographicException("A Cryptographic error occurred: " + ex.Message, ex);
                }
            }

            #region Test
            /// <summary>
            /// Gives the same result as CryptAESIn for the same key and IV, since AesManaged also
            /// defaults to CBC with PKCS7. It takes the key and IV as arguments and lets every
            /// exception propagate.
            /// </summary>
            public static string EncryptTestWa(string plainText, string crypt_key, string init_Vector)
            {
                byte[] key = Encoding.ASCII.GetBytes(crypt_key);
                byte[] iv = Encoding.ASCII.GetBytes(init_Vector);
                byte[] encrypted;
                // Create an AesManaged object
                // with the specified key and IV.
                using (var aesAlg = new AesManaged())
                {
                    // Create an encryptor to perform the stream transform.
                    var encryptor = aesAlg.CreateEncryptor(key, iv);

                    // Create the streams used for encryption.
                    using (var msEncrypt = new MemoryStream())
                    {
                        using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            using (var swEncrypt = new StreamWriter(csEncrypt))
                            {
                                //Write all data to the stream.
                                swEncrypt.Write(plainText);
                            }
                            // The inner using has already disposed the writer and with it
                            // csEncrypt, so the final block is in msEncrypt when ToArray runs.
                            encrypted = msEncrypt.ToArray();
                        }
                    }
                }

                // Return the encrypted bytes from the memory stream.
                return Convert.ToBase64String(encrypted);
            }

            /// <summary>
            /// Reverses any encrypt method here given the same key and IV. Bad Base64, a wrong key
            /// or IV size, or a failed padding check all propagate as exceptions.
            /// </summary>
            public static string DecryptTestWa(string cipher_Text, string crypt_key, string init_Vector)
            {
                byte[] Data = Convert.FromBase64String(cipher_Text);
                byte[] key = Encoding.ASCII.GetBytes(crypt_key);
                byte[] IV = Encoding.ASCII.GetBytes(init_Vector);
                string plaintext = null;
                // Create an AesManaged object
                // with the specified key and IV.
                using (var aesAlg = new AesManaged())
                {
                    // Create a decryptor to perform the stream transform.
                    var decryptor = aesAlg.CreateDecryptor(key, IV);

                    // Create the streams used for decryption.
                    using (var msDecrypt = new MemoryStream(Data))
                    {
                        using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (var srDecrypt = new StreamReader(csDecrypt))
                            {

                                // Read the decrypted bytes from the decrypting stream
                                // and place them in a string.
                                plaintext = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
                return plaintext;
            }

            /// <summary>
            /// Checks that text, key and IV are non-empty; both null and empty text raise
            /// ArgumentNullException. An empty key or IV string gives an empty byte array and is
            /// rejected the same way. A null key or IV string already throws inside GetBytes,
            /// before any check. BlockSize is fixed at 128, the only block size AES has, so the IV
            /// must be 16 bytes.
            /// </summary>
            public static string EncryptStringToBytesAes(string plainText, string key_k, string iv_v, int KeySize = 256)
            {
                int BlockSize = 128;
                byte[] key = Encoding.ASCII.GetBytes(key_k);
                byte[] iv = Encoding.ASCII.GetBytes(iv_v);

                if (plainText == null || plainText.Length <= 0)
                {
                    throw new ArgumentNullException("plainText");
                }

                if (key == null || key.Length == 0)
                {
                    throw new ArgumentNullException("key");
                }

                if (iv == null || iv.Length == 0)
                {
                    throw new ArgumentNullException("iv");
                }

                MemoryStream msEncrypt;
                RijndaelManaged RMCrypto = null;

                try
                {

                    //create an RijndaelManaged object with the specified key and Initialization Vector.
                    RMCrypto = new RijndaelManaged()
                    {
                        Mode = CipherMode.CBC,
                        KeySize = KeySize,
                        BlockSize = BlockSize,
                        Key = key,
                        IV = iv
                    };

                    // Create an encryptor to perform the stream transform.
                    ICryptoTransform encryptor = RMCrypto.CreateEncryptor(RMCrypto.Key, RMCrypto.IV);

                    // Create the streams used for encryption.
                    msEncrypt = new MemoryStream();
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {

                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                            swEncrypt.Flush();
                            // Closing the writer closes csEncrypt too, which flushes the last
                            // padded block into msEncrypt. That also closes msEncrypt, but ToArray
                            // below still works on a closed MemoryStream.
                            swEncrypt.Close();
                        }
                    }
                }
                finally
                {
                    // Clear the RijndaelManaged object.
                    if (RMCrypto != null)
                    {
                        // Clear releases the algorithm object whether or not encryption succeeded;
                        // an exception from the try still propagates after this runs.
                        RMCrypto.Clear();
                    }
                }

                return Convert.ToBase64String(msEncrypt.ToArray());
            }

            /// <summary>
            /// Mirrors EncryptStringToBytesAes. The Base64 decode runs before the checks, so
            /// invalid Base64 throws FormatException first, and an empty string reaches the
            /// cipherText check as an empty array. Text passed through both methods with the same
            /// key and IV comes back unchanged.
            /// </summary>
            public static string DecryptStringFromBytesAes(string cipherText_c, string key_k, string iv_v, int KeySize = 256)
            {
                int BlockSize = 128;
                byte[] cipherText = Convert.FromBase64String(cipherText_c);
                byte[] key = Encoding.ASCII.GetBytes(key_k);
                byte[] iv = Encoding.ASCII.GetBytes(iv_v);
                // Check arguments.
                if (cipherText == null || cipherText.Length == 0)
                {
                    throw new ArgumentNullException("cipherText");
                }
                if (key == null || key.Length == 0)
                {
                    throw new ArgumentNullException("key");
                }
                if (iv == null || iv.Length == 0)
                {
                    throw new ArgumentNullException("iv");
                }

                // Declare the RijndaelManaged object
                // used to decrypt the data.
                RijndaelManaged RMCrypto = null;

                // Declare the string used to hold
                // the decrypted text.
                string plaintext;

                try
                {
                    // Create a RijndaelManaged object
                    // with the specified key and IV.
                    RMCrypto = new RijndaelManaged()
                    {
                        Mode = CipherMode.CBC,
                        KeySize = KeySize,
                        BlockSize = BlockSize,
                        Key = key,
                        IV = iv
                    };

                    // Create a decrytor to perform the stream transform.
                    ICryptoTransform decryptor = RMCrypto.CreateDecryptor(RMCrypto.Key, RMCrypto.IV);

                    // Create the streams used for decryption.
                    using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                    {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                            {
                                // Read the decrypted bytes from the decrypting stream
                                // and place them in a string.
                                plaintext = srDecrypt.ReadToEnd();
                                srDecrypt.Close();
                            }
                        }
                    }
                }

                finally
                {
                    // Clear the RijndaelManaged object.
                    if (RMCrypto != null)
                    {
                        RMCrypto.Clear();
                    }
                }

                return plaintext;
            }
            #endregion
        }
        #endregion
    }
}
