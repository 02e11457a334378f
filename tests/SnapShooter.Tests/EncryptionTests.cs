using SSPlugin;
using Xunit;

namespace SnapShooter.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void DecryptGivesBackWhatEncryptHidWithTheSameKeyOnly()
        {
            string key = "19ba3486-fa30-45d0-aad5-fc2b34ea3180";
            string stored = Encryption.Encrypt("p4ss wörd", key);
            Assert.NotEqual("p4ss wörd", stored);
            Assert.Equal("p4ss wörd", Encryption.Decrypt(stored, key));
            string withOtherKey;
            try { withOtherKey = Encryption.Decrypt(stored, "another key"); }
            catch (System.Security.Cryptography.CryptographicException) { withOtherKey = null; }
            Assert.NotEqual("p4ss wörd", withOtherKey);
        }
    }
}
