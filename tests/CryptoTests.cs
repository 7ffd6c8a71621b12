using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using ixnotia.Util;
using Xunit;
using HelperDES = ixnotia.Http.Helper.DESEncrypt;

namespace tests
{
    public class CryptoTests
    {
        [Fact]
        public void DesEncrypt_RoundTripsWithKeyAndIv()
        {
            // Key and IV are static, so this sets them for every caller in the process. Both are 8
            // characters, the DES key and block size.
            DesEncrypt.DES_KEY = "k8secret";
            DesEncrypt.DES_IV = "iv345678";
            string cipher = DesEncrypt.Encrypt("商品链接 link");

            Assert.NotEqual("商品链接 link", cipher);
            Assert.Equal("商品链接 link", DesEncrypt.Decrypt(cipher));
        }

        [Fact]
        public void DESEncrypt_DecryptsWithShortKey()
        {
            // A 3-character key, shorter than DES needs, still round-trips.
            string cipher = HelperDES.Encrypt("商品 link", "key");

            Assert.Equal("商品 link", HelperDES.Decrypt(cipher, "key"));
        }

        [Fact]
        public void RsaEncrypt_RoundTripsWithGeneratedPair()
        {
            // Key is the encrypting half and Value the decrypting half. Key is in the XML form
            // that FromXmlString reads below.
            KeyValuePair<string, string> pair = RsaEncrypt.GetKeyPair();
            string cipher = RsaEncrypt.Encrypt("商品 link", pair.Key);

            Assert.NotEqual("商品 link", cipher);
            Assert.Equal("商品 link", RsaEncrypt.Decrypt(cipher, pair.Value));
        }

        [Fact]
        public void RsaEncrypt_GeneratesA2048BitPair()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(RsaEncrypt.GetKeyPair().Key);
                Assert.Equal(2048, rsa.KeySize);
            }
        }

        [Fact]
        public void Hashes_MatchKnownDigests()
        {
            // Digests are uppercase hex. Lowercase output or another text encoding of the input
            // fails these checks.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Encrypt.GetMd5("abc"));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", ShaEncrypt.GetSha1("abc"));
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", ShaEncrypt.GetSha256("abc"));
            Assert.Equal("CB00753F45A35E8BB5A03D699AC65007272C32AB0EDED1631A8B605A43FF5BED8086072BA1E7CC2358BAECA134C825A7", ShaEncrypt.GetSha384("abc"));
            Assert.Equal("DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F", ShaEncrypt.GetSha512("abc"));
            string text = "what do ya want for nothing?";
            Assert.Equal("750C783E6AB0B503EAA86E310A5DB738", HmacEncrypt.GetHmacMd5(text, "Jefe"));
            Assert.Equal("EFFCDF6AE5EB2FA2D27416D5F184DF9C259A7C79", HmacEncrypt.GetHmacSha1(text, "Jefe"));
            Assert.Equal("5BDCC146BF60754E6A042426089575C75A003F089D2739839DEC58B964EC3843", HmacEncrypt.GetHmacSha256(text, "Jefe"));
            Assert.Equal("AF45D2E376484031617F78D2B58A6B1B9C7EF464F5A01B47E42EC3736322445E8E2240CA5E69E2C78B3239ECFAB21649", HmacEncrypt.GetHmacSha384(text, "Jefe"));
            Assert.Equal("164B7A7BFCF819E2E395FBE73B56E0A387BD64222E831FD610270CD7EA2505549758BF75C05A994A6D034F65F8F0E6FDCAEAB1A34D4A6B4B636E070A38BCE737", HmacEncrypt.GetHmacSha512(text, "Jefe"));
        }

        [Fact]
        public void CompressHelper_RoundTripsStringAndFiles()
        {
            string text = "商品链接 link " + new string('a', 500);
            string packed = CompressHelper.EncodeString(text);
            // The 500 repeated characters make the packed text shorter than the input.
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, CompressHelper.DecodeString(packed));

            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string source = Path.Combine(dir, "a.txt");
                File.WriteAllText(source, text);
                Assert.True(CompressHelper.EncodeFile(source, Path.Combine(dir, "a.b64")));
                Assert.True(CompressHelper.DecodeFile(Path.Combine(dir, "a.b64"), Path.Combine(dir, "b.txt")));
                Assert.Equal(text, File.ReadAllText(Path.Combine(dir, "b.txt")));
                CompressHelper.CompressFile(source, Path.Combine(dir, "a.gz"));
                CompressHelper.DeCompressFile(Path.Combine(dir, "a.gz"), Path.Combine(dir, "c.txt"));
                Assert.Equal(text, File.ReadAllText(Path.Combine(dir, "c.txt")));
                // A missing source gives false rather than an exception.
                Assert.False(CompressHelper.DecodeFile(Path.Combine(dir, "missing"), Path.Combine(dir, "d.txt")));
            }
            finally
            {
                // Deleted recursively even when an assert fails, so no temp folder is left behind.
                Directory.Delete(dir, true);
            }
        }
    }
}
