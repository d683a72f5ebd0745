/*
 * Encrypts and decrypts strings and whole files with RSA, splitting the data into blocks small
 * enough for one RSA operation each. The string methods use OAEP padding, reverse each ciphertext
 * block and join the blocks as fixed-length Base64 chunks, which Decrypt cuts apart again by
 * length. The file methods stream the input block by block into a freshly created output file,
 * raise progress events as the whole percentage changes, and finish with a done, canceled or error
 * event. The shared static IsCancel flag is checked before each block and cleared again once a
 * cancellation is reported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using NLog;

namespace CryptModule
{
    public static class CryptWorker
    {
        /// <summary>
        /// Suffix appended to encrypted file names, and removed from a path to get the decrypted
        /// file name.
        /// </summary>
        private const string REncryptExtension = ".encrypted";
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised with no subscribers.
        /// Progress passes CryptWorkerEventArgs, while done and canceled pass a null sender and
        /// null arguments.
        /// </summary>
        public static event EventHandler FileCryptedProgressUpdated = delegate {};
        public static event EventHandler FileCryptedDone = delegate {};
        public static event EventHandler FileCryptedCanceled = delegate {};
        public static event EventHandler FileCryptedError = delegate {};

        /// <summary>
        /// The file loops check this before each block. Cancel sets it back to false after
        /// reporting, and CreateFile sets it to true when the output file cannot be created.
        /// </summary>
        public static bool IsCancel { get; set; }


        internal static string Encrypt(string message, string publicKey, int dwKeySize)
        {
            try
            {
                using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize))
                {
                    rsaCryptoServiceProvider.FromXmlString(publicKey);
                    int keySize = dwKeySize / 8;
                    byte[] sourc = Encoding.UTF8.GetBytes(message);

                    // OAEP padding with SHA-1 costs 42 bytes per block, so a 2048-bit key (256
                    // bytes) allows at most 214 plaintext bytes per block.
                    int maxLength = keySize - 42;
                    int dataLength = sourc.Length;
                    int iterations = dataLength / maxLength;

                    StringBuilder sb = new StringBuilder();
                    // Runs iterations + 1 times: 500 bytes with maxLength 214 gives iterations 2
                    // and blocks of 214, 214 and 72 bytes.
                    for (int i = 0; i <= iterations; i++)
                    {
                        byte[] tempBytes = new byte[
                            (dataLength - maxLength * i > maxLength)?
                                maxLength :
                                dataLength - maxLength * i];
                        Buffer.BlockCopy(sourc, maxLength * i, tempBytes, 0, tempBytes.Length);
                        byte[] encryptedBytes = rsaCryptoServiceProvider.Encrypt(tempBytes, true);
                        // Ciphertext bytes are stored reversed, and Decrypt reverses each block
                        // back before decrypting, so the two methods must keep this step together.
                        Array.Reverse(encryptedBytes);
                        // Every ciphertext block is keySize bytes long, so every Base64 chunk has
                        // the same length, which lets Decrypt split the joined string without
                        // separators.
                        sb.Append(Convert.ToBase64String(encryptedBytes));
                    }

                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                // Rethrows after logging so callers still see the failure.
                throw;
            }
        }

        internal static string Decrypt(string message, string privateKey, int dwKeySize)
        {
            try
            {
                using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize))
                {
                    rsaCryptoServiceProvider.FromXmlString(privateKey);

                    int base64BlockSize = DividedIntoBlocks(dwKeySize);
                    // Only whole chunks are decoded; any trailing characters shorter than one
                    // chunk are ignored.
                    int iterations = message.Length / base64BlockSize;

                    List<byte> tempResult = new List<byte>();
                    for (int i = 0; i < iterations; i++)
                    {
                        byte[] encryptedBytes = Convert.FromBase64String(message
                            .Substring(base64BlockSize * i, base64BlockSize));
                        Array.Reverse(encryptedBytes);
                        tempResult.AddRange(rsaCryptoServiceProvider.Decrypt(encryptedBytes, true));
                    }

                    return Encoding.UTF8.GetString(tempResult.ToArray());
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Base64 length of one ciphertext block of dwKeySize/8 bytes, at four
        /// characters per started group of three bytes. For 2048 bits this is 256 bytes, and 256 %
        /// 3 = 1, so 85 * 4 + 4 = 344; for 1024 bits, 128 bytes gives 42 * 4 + 4 = 172.
        /// </summary>
        private static int DividedIntoBlocks(int dwKeySize)
        {
            if (((dwKeySize / 8) % 3) == 0)
            {
                return (dwKeySize / 8) / 3 * 4;
            }
            else
            {
                return (dwKeySize / 8) / 3 * 4 + 4;
            }
        }

        /// <summary>
        /// Writes to path plus the suffix. Each input block of up to dwKeySize/8 - 42 bytes becomes
        /// one dwKeySize/8-byte ciphertext block with PKCS#1 v1.5 padding, which is the block size
        /// DecryptFile reads back.
        /// </summary>
        public static void EncryptFile(string path, string publicKey, int dwKeySize)
        {
            using(FileStream fileReader = File.OpenRead(path))
            using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize))
            {
                var eventArgs = new CryptWorkerEventArgs();
                Stopwatch stopWatch = new Stopwatch();
                int progress = 0;

                rsaCryptoServiceProvider.FromXmlString(publicKey);
                int maximalBlockLenth = CaclMaxLenthEncrypt(dwKeySize);
                // Creating the file first empties any earlier output, because File.OpenWrite alone
                // does not truncate an existing file.
                CreateFile(path.Replace(REncryptExtension, string.Empty) + REncryptExtension);
                // The writer is not in a using block; the cancel branch, OnError and OnDone each
                // close it.
                FileStream fileWriter = File.OpenWrite(path + REncryptExtension);

                // An empty input skips the loop, so CalcProgress never sees a zero length.
                while (fileReader.Position != fileReader.Length)
                {
                    if (IsCancel)
                    {
                        Cancel();
                        fileWriter.Close();
                        ClearData(path + REncryptExtension);
                        return;
                    }

                    stopWatch.Start();
                    int blockLenth;
                    // The last block takes whatever remains; for example, 500 bytes with 214-byte
                    // blocks ends with a 72-byte block.
                    if (fileReader.Position + maximalBlockLenth > fileReader.Length)
                    {
                        blockLenth = (int)(fileReader.Length - fileReader.Position);
                    }
                    else
                    {
                        blockLenth = maximalBlockLenth;
                    }

                    byte[] originalBytes = new byte[blockLenth];
                    fileReader.Read(originalBytes, 0, blockLenth);
                    byte[] encryptedBytes;
                    try
                    {
                        encryptedBytes = rsaCryptoServiceProvider.Encrypt(originalBytes, false);
                        fileWriter.Write(encryptedBytes, 0, encryptedBytes.Length);
                    }
                    catch (Exception exception)
                    {
                        OnError(exception, fileReader, fileWriter, exception.Message);
                        return;
                    }
                    var currentProgress = CalcProgress(fileReader.Position, fileReader.Length);
                    // A progress event fires only when the rounded whole percentage changes, not
                    // after every block.
                    if (currentProgress != progress)
                    {
                        eventArgs.Progress = currentProgress;
                        FileCryptedProgressUpdated(null, eventArgs);
                        stopWatch.Reset();
                        progress = currentProgress;
                    }
                }

                OnDone(fileReader, fileWriter);
            }
        }

        /// <summary>
        /// Reads dwKeySize/8-byte ciphertext blocks, matching EncryptFile's output, and writes the
        /// plaintext to the path with every occurrence of the suffix removed.
        /// </summary>
        public static void DecryptFile(string path, string privateKey, int dwKeySize)
        {
            using (FileStream fileReader = File.OpenRead(path))
            using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize))
            {
                var eventArgs = new CryptWorkerEventArgs();
                rsaCryptoServiceProvider.FromXmlString(privateKey);
                int maximalBlockLenth = dwKeySize / 8;
                var outputFileName = path.Replace(REncryptExtension, string.Empty);
                CreateFile(outputFileName);
                FileStream fileWriter = File.OpenWrite(outputFileName);
                Stopwatch stopWatch = new Stopwatch();
                Stopwatch experienseWatch = new Stopwatch();
                int progress = 0;

                while (fileReader.Position != fileReader.Length)
                {
                    if (IsCancel)
                    {
                        Cancel();
                        fileWriter.Close();
                        ClearData(outputFileName);
                        return;
                    }

                    stopWatch.Start();
                    experienseWatch.Start();

                    int blockLenth;
                    if (fileReader.Position + maximalBlockLenth > fileReader.Length)
                    {
                        blockLenth = (int)(fileReader.Length - fileReader.Position);
                    }
                    else
                    {
                        blockLenth = maximalBlockLenth;
                    }

                    byte[] originalBytes = new byte[blockLenth];
                    fileReader.Read(originalBytes, 0, blockLenth);
                    byte[] encryptedBytes;
                    try
                    {
                        encryptedBytes = rsaCryptoServiceProvider.Decrypt(originalBytes, false);
                        fileWriter.Write(encryptedBytes, 0, encryptedBytes.Length);
                    }
                    catch (Exception ex)
                    {
                        // A failed block raises both a cancellation and an error with a localized
                        // message, then deletes the partial output.
                        Cancel();
                        OnError(ex, fileReader, fileWriter,
                            Locale.Localization.GetString("CannotDecryptFile"));
                        ClearData(outputFileName);
                        return;
                    }

                    int currentProgress = CalcProgress(fileReader.Position, fileReader.Length);
                    if (currentProgress != progress)
                    {
                        eventArgs.Progress = currentProgress;
                        FileCryptedProgressUpdated(null, eventArgs);
                        experienseWatch.Reset();
                        progress = currentProgress;
                    }
                    stopWatch.Reset();
                }

                OnDone(fileReader, fileWriter);
            }
        }

        private static void OnDone(FileStream fileReader, FileStream fileWriter)
        {
            CloseFileStream(fileReader, fileWriter);
            FileCryptedDone(null, null);
        }

        /// <summary>
        /// Listeners receive the message as a new Exception passed as the event's sender, with null
        /// arguments; the original exception goes only to the log.
        /// </summary>
        private static void OnError(Exception ex, FileStream fileReader, FileStream fileWriter, string message)
        {
            CloseFileStream(fileReader, fileWriter);
            RLogger.Log(LogLevel.Error, ex);
            var exception = new Exception(message);
            FileCryptedError(exception, null);
        }

        private static void CloseFileStream(FileStream fileReader, FileStream fileWriter)
        {
            fileReader.Close();
            fileWriter.Close();
        }

        /// <summary>
        /// Gives the rounded percentage of the stream consumed: position 512 of 1024 gives 50.
        /// </summary>
        private static int CalcProgress(long position, long length)
        {
            return Convert.ToInt16((float) position / (float) length * 100f);
        }

        /// <summary>
        /// Multiplies the time per percent by the percentages left, then by 1000 / 3600: 36 per
        /// percent at 50 percent done gives 36 * 50 * 1000 / 3600 = 500.
        /// </summary>
        private static int CalcExperienseTime(int timeOnOnePercent, int percentComplete)
        {
            return timeOnOnePercent * (100 - percentComplete) * 1000 / 3600;
        }

        /// <summary>
        /// Uses the same 42-byte allowance as Encrypt, which also stays within the limit of the
        /// PKCS#1 v1.5 padding used by EncryptFile.
        /// </summary>
        private static int CaclMaxLenthEncrypt(int dwKeySize)
        {
            return dwKeySize / 8 - 42;
        }

        /// <summary>
        /// Creates or truncates the file and closes it at once. On failure it logs, raises the
        /// error event with the original exception as sender, and sets IsCancel, so a block loop
        /// that reaches its first check reports a cancellation.
        /// </summary>
        private static void CreateFile(string path)
        {
            try
            {
                using (File.Create(path)) { }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                IsCancel = true;
                FileCryptedError(ex, null);
            }
        }

        /// <summary>
        /// Clearing the flag after raising the event lets the next file operation start without a
        /// stale cancel request.
        /// </summary>
        private static void Cancel()
        {
            FileCryptedCanceled(null, null);
            IsCancel = false;
        }

        /// <summary>
        /// Deletion errors are only logged, so cleanup never throws to the caller.
        /// </summary>
        private static void ClearData(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }
    }
}
