/*
 * Encrypts and decrypts strings and files with AES, in two separate schemes. The string methods
 * and EncryptFile/DecryptFile derive both the key and the IV from the password with
 * Rfc2898DeriveBytes over a fixed salt, so no IV is stored and the same password and input always
 * give the same output. EncryptFileAes/DecryptFileAes instead use the password's UTF-8 bytes, cut
 * or zero-padded to 16, as a 128-bit key, and store a random IV as the first 16 bytes of the
 * output file. Data must be decrypted with the matching method of the scheme that encrypted it.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace AnalysisMD
{
    public class clsCommonKey
    {
        #region "文字列"

        #region -- 文字列の暗号化

        /// <summary>
        /// 文字列をAESで暗号化する
        /// </summary>
        /// <remarks>
        /// <para>終了コードは以下のとおりです</para>
        /// <item>  String.Empty:暗号化に失敗した場合</item>
        /// </remarks>
        /// <param name="sourceString">暗号化する文字列</param>
        /// <param name="password">文字列を暗号化するときに使用するPassword</param>
        /// <returns>暗号化された文字列</returns>
        public string EncryptString(string sourceString, string password)
        {
            try
            {
                //RijndaelManagedオブジェクトを作成
                RijndaelManaged aes = new RijndaelManaged();
                byte[] key;
                byte[] iv;

                //キー作成
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
                // Key and IV come from the password alone, so EncryptString and DecryptString need
                // the same password and the same default sizes for a round trip.
                aes.Key = key;
                aes.IV = iv;


                //文字列をバイト型配列に変換する
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform encryptor = aes.CreateEncryptor();
                //バイト型配列を暗号化する
                byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //リソースを解放する
                encryptor.Dispose();

                //バイト型配列を文字列に変換して返す
                return Convert.ToBase64String(encBytes);
            }
            catch (Exception)
            {
                // Any failure, including a null sourceString or password, is reported as
                // String.Empty rather than as an exception.
                return String.Empty;
            }

        }
        #endregion

        #region -- 文字列の復号化

        /// <summary>
        /// AESで暗号化された文字列を復号化する
        /// </summary>
        /// <remarks>
        /// <para>終了コードは以下のとおりです</para>
        /// <item>  String.Empty:復号に失敗した場合</item>
        /// </remarks>
        /// <param name="sourceString">復号化する暗号化された文字列</param>
        /// <param name="password">文字列を暗号化するときに使用したパスワード</param>
        /// <returns>復号化された文字列</returns>
        public string DecryptString(string sourceString, string password)
        {
            try
            {
                //RijndaelManagedオブジェクトを作成
                RijndaelManaged aes = new RijndaelManaged();
                byte[] key;
                byte[] iv;

                //キー作成
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
                aes.Key = key;
                aes.IV = iv;
                //文字列をバイト型配列に戻す
                byte[] strBytes = System.Convert.FromBase64String(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform decryptor = aes.CreateDecryptor();
                // An empty Base64 string decodes to zero bytes; that case returns String.Empty
                // without running the transform.
                byte[] decBytes = new byte[0];
                //バイト型配列を復号化する
                if ((int)strBytes.Length != 0)
                {
                    decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                }
                else
                {
                    return String.Empty;
                }

                //リソースを解放する
                decryptor.Dispose();

                //復号化された文字列を返す
                return System.Text.Encoding.UTF8.GetString(decBytes);
            }
            catch (Exception)
            {
                // Bad Base64 raises FormatException and a wrong password usually raises a padding
                // CryptographicException. Both become String.Empty, which callers can't tell apart
                // from an encrypted empty string.
                return String.Empty;
            }
        }



        #endregion

        #region -- pawwordからキー作成

        /// <summary>
        /// Takes key and IV from one PBKDF2 byte stream: the first keySize/8 bytes become the key
        /// and the next blockSize/8 bytes become the IV. With RijndaelManaged's defaults of a
        /// 256-bit key and a 128-bit block, that is 32 and then 16 bytes. The salt and iteration
        /// count must stay unchanged, or data encrypted earlier can no longer be decrypted.
        /// </summary>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);

            //反復処理回数を指定する デフォルトで1000回
            deriveBytes.IterationCount = 1000;

            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // Must follow the key, since GetBytes continues from where the previous call stopped;
            // swapping the two calls would change both values.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

        #endregion

        #endregion

        #region "ファイル"

        #region --　ファイルの暗号化
        /// <summary>
        /// ファイルを暗号化する
        /// </summary>
        /// <param name="sourceFile">暗号化する入力ファイル名</param>
        /// <param name="destFile">暗号化した出力ファイル名</param>
        /// <param name="password">暗号化に使用するパスワード</param>
        public void EncryptFile(string sourceFile, string destFile, string password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged aes = new RijndaelManaged();
            byte[] key;
            byte[] iv;

            //キー作成
            GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
            aes.Key = key;
            aes.IV = iv;
            key = aes.Key;
            iv = aes.IV;

            //出力ファイルストリームを作成
            FileStream fsEnc = new FileStream(destFile,
                FileMode.Create, FileAccess.Write);

            //暗号化オブジェクトを作成
            ICryptoTransform encryptor = aes.CreateEncryptor();
            // Encrypted bytes go straight to the output file; the padded final block is written
            // only when cryptStream is closed.
            CryptoStream cryptStream = new CryptoStream(fsEnc,
                encryptor, CryptoStreamMode.Write);

            //入力ファイルストリームを作成
            FileStream fsIn = new FileStream(sourceFile,
                FileMode.Open, FileAccess.Read);

            //ファイルを暗号化する
            byte[] buffer = new byte[1024];
            int readSize;
            // Reads in 1024-byte chunks; the last chunk may be shorter, and only readSize bytes
            // are passed on.
            while ((readSize = fsIn.Read(buffer, 0, buffer.Length)) > 0)
            {
                cryptStream.Write(buffer, 0, readSize);
            }

            //閉じる
            fsIn.Close();
            // Closing the CryptoStream writes the final padded block and also closes fsEnc, so it
            // has to come before the encryptor is released; the later fsEnc.Close then has no
            // further effect.
            cryptStream.Close();
            encryptor.Dispose();//暗号化オブジェクトを解放
            fsEnc.Close();
        }
        #endregion

        #region -- ファイルの復号化

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="sourceFile">復号化する暗号化されたファイル</param>
        /// <param name="destFile">復号化した出力ファイル名</param>
        /// <param name="password">暗号化に使用したパスワード</param>
        public bool DecryptFile(string sourceFile, string destFile, string password)
        {

            //RijndaelManagedオブジェクトを作成
            RijndaelManaged aes = new RijndaelManaged();
            byte[] key;
            byte[] iv;

            //キー作成
            GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
            aes.Key = key;
            aes.IV = iv;

            //入力ファイルストリームを作成
            FileStream fsIn = new FileStream(sourceFile,
                FileMode.Open, FileAccess.Read);

            //復号化オブジェクトを作成
            ICryptoTransform decryptor = aes.CreateDecryptor();
            // Here the CryptoStream wraps the input, so decryption happens as bytes are read, and
            // the padding is checked at the end of the stream.
            CryptoStream cryptStream = new CryptoStream(fsIn,
                decryptor, CryptoStreamMode.Read);

            //出力ファイルストリームを作成
            FileStream fsOut = new FileStream(destFile,
                FileMode.Create, FileAccess.Write);

            //ファイルを復号化する
            byte[] buffer = new byte[1024];
            int readSize;
            // The output file was already created and truncated above, so when this returns false,
            // destFile is left partial or empty.
            try
            {
                // A wrong password usually shows up here as a CryptographicException when the last
                // padded block is read, and the catch turns it into false.
                while ((readSize = cryptStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fsOut.Write(buffer, 0, readSize);
                }
                cryptStream.Close();

            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                //閉じる
                fsIn.Close();
                fsOut.Close();
                fsOut.Dispose();
                decryptor.Dispose();//暗号化オブジェクトを解放
            }

            return true;

        }
        #endregion

        #region -- aesによるファイルの暗号化
        /// <summary>
        /// ファイルを暗号化する
        /// </summary>
        /// <param name="filepath">暗号化する入力ファイル名</param>
        /// <param name="outfilepath">暗号化した出力ファイル名</param>
        /// <param name="password">暗号化に使用するパスワード</param>
        public void EncryptFileAes(string filepath, string outfilepath, string password)
        {
            //AesCryptoServiceProviderオブジェクトを作成
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            // Fixes a 128-bit key and block, CBC mode and PKCS7 padding; DecryptFileAes sets the
            // same values, and the two must stay in step.
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // A fresh random IV on every call, so encrypting the same file twice gives different
            // output.
            aes.GenerateIV();
            byte[] iv = aes.IV;

            //byte[]型の暗号鍵を取得する
            byte[] uniKey = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] Key = new byte[16];
            // Builds the 16-byte key from the password bytes: "abc" gives its 3 bytes followed by
            // 13 zero bytes, and only the first 16 bytes of a longer password count. A multibyte
            // UTF-8 character uses several of the 16 places.
            for (int i = 0; i < 16; i++)
            {
                if (i < uniKey.Length)
                {
                    Key[i] = uniKey[i];
                }
                else
                {
                    Key[i] = 0;
                }
            }
            aes.Key = Key;

            //暗号化オブジェクトを作成
            ICryptoTransform encryptor = aes.CreateEncryptor();

            //出力ファイルストリームを作成
            FileStream fsEnc = new FileStream(outfilepath,
                FileMode.Create, FileAccess.Write);
            // The IV is written before the CryptoStream is attached, so it forms the first 16
            // bytes of the file unencrypted, and DecryptFileAes reads it back from there.
            fsEnc.Write(iv, 0, 16);//ファイルの先頭にIVを書き込む

            CryptoStream cryptStream = new CryptoStream(fsEnc,
                encryptor, CryptoStreamMode.Write);

            //入力ファイルストリームを作成
            FileStream fsIn = new FileStream(filepath,
                FileMode.Open, FileAccess.Read);

            //ファイルを暗号化する
            byte[] buffer = new byte[1024];
            int readSize;
            while ((readSize = fsIn.Read(buffer, 0, buffer.Length)) > 0)
            {
                cryptStream.Write(buffer, 0, readSize);
            }

            //閉じる
            fsIn.Close();
            // Closing writes the last padded block and also closes fsEnc.
            cryptStream.Close();
            encryptor.Dispose();//暗号化オブジェクトを解放
            fsEnc.Close();
        }
        #endregion

        #region -- ファイルの復号化

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="filepath">復号化する暗号化されたファイル</param>
        /// <param name="outfilepath">復号化した出力ファイル名</param>
        /// <param name="password">暗号化に使用したパスワード</param>
        public void DecryptFileAes(string filepath, string outfilepath, string password)
        {
            //AesCryptoServiceProviderオブジェクトを作成
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;


            byte[] uniKey = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] Key = new byte[16];
            // Filled from the file header below, not from the password.
            byte[] iv = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                if (i < uniKey.Length)
                {
                    Key[i] = uniKey[i];
                }
                else
                {
                    Key[i] = 0;
                }
            }
            aes.Key = Key;



            //入力ファイルストリームを作成
            FileStream fsIn = new FileStream(filepath,
                FileMode.Open, FileAccess.Read);

            // Reads the 16-byte IV header written by EncryptFileAes, which leaves the stream
            // positioned at the start of the ciphertext.
            fsIn.Read(iv, 0, 16);
            aes.IV = iv;
            //復号化オブジェクトを作成
            ICryptoTransform decryptor = aes.CreateDecryptor();
            //出力ファイルストリームを作成
            FileStream fsOut = new FileStream(outfilepath,
                FileMode.Create, FileAccess.Write);

            // Decryption runs on the write side: ciphertext chunks from fsIn are written in, and
            // plaintext lands in fsOut.
            CryptoStream cryptStream = new CryptoStream(fsOut,
                decryptor, CryptoStreamMode.Write);
            //ファイルを復号化する
            byte[] buffer = new byte[1024];
            int readSize;
            while ((readSize = fsIn.Read(buffer, 0, buffer.Length)) > 0)
            {
                cryptStream.Write(buffer, 0, readSize);
            }

            //閉じる
            fsIn.Close();
            // Closing flushes the final block and checks its padding, so a wrong password normally
            // throws a CryptographicException here, and nothing in this method catches it.
            cryptStream.Close();
            decryptor.Dispose();//暗号化オブジェクトを解放
            fsOut.Close();
        }

        #endregion

        #endregion


    }
}
