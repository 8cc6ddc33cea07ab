/*
 * Covers three utilities. The first is symmetric encryption, which produces Base64 text and
 * decrypts it from a string, from a stream or from raw bytes. The second is a cache that keeps one
 * fetched value for a validity period. The third is the enum description extension.
 */
using System.Security.Cryptography;
using System.Text;
using BriteLor.Types;
using BriteLor.Utilities;
using BriteLor.Utilities.Caching;

namespace BriteLor.Tests;

public class UtilitiesTests
{
    [Theory]
    [InlineData("")]
    [InlineData("shared key")]
    public async Task Encrypted_text_decrypts_as_text_and_as_a_stream(string key)
    {
        // Both key cases must round-trip through the string decryptor and also through the stream
        // decryptor.
        var cipher = CryptoSecurity.SymmetricEncrypt("{\"IntSource\":\"host\"}", key);

        Assert.Equal("{\"IntSource\":\"host\"}", CryptoSecurity.SymmetricDecrypt(cipher, key));
        var output = new MemoryStream();
        // The cipher is Base64 text, so its UTF-8 bytes are fed to the stream decryptor, which
        // writes the plain bytes to output.
        await CryptoSecurity.SymmetricDecryptStreamAsync(new MemoryStream(Encoding.UTF8.GetBytes(cipher)), output, key, 4);
        Assert.Equal("{\"IntSource\":\"host\"}", Encoding.UTF8.GetString(output.ToArray()));
    }

    [Fact]
    public void Raw_bytes_decrypt_with_the_built_in_key()
    {
        var raw = Convert.FromBase64String(CryptoSecurity.SymmetricEncrypt("[1,2,3]", ""));

        Assert.Equal("[1,2,3]", Encoding.UTF8.GetString(CryptoSecurity.RawSymmetricDecrypt(raw)));
    }

    [Fact]
    public void The_wrong_key_fails()
    {
        // encrypted "secret" with the key "right"
        Assert.ThrowsAny<CryptographicException>(() => CryptoSecurity.SymmetricDecrypt("Za2EYA311I7e8ukSvTHezBzGtDRD4PXtjZ0isempTcA=", "wrong"));
    }

    [Theory]
    [InlineData(60_000, 1)]
    [InlineData(0, 2)]
    public async Task The_cache_reuses_a_value_until_it_expires(int validityMs, int expectedFetches)
    {
        var fetches = 0;
        // Each fetch increments the counter and returns it. With a one-minute validity the second
        // Get reuses the first value, 1; with zero validity it fetches again and returns 2.
        var cache = new EphemeralCache<int>(() => Task.FromResult(++fetches), TimeSpan.FromMilliseconds(validityMs));

        await cache.Get();
        Assert.Equal(expectedFetches, await cache.Get());
    }

    [Fact]
    public async Task A_failed_fetch_is_not_cached()
    {
        var fetches = 0;
        // The first fetch throws and the second returns 2, so the failed fetch left nothing cached
        // and the next Get fetched again.
        var cache = new EphemeralCache<int>(() => ++fetches == 1 ? throw new HttpRequestException() : Task.FromResult(fetches), TimeSpan.FromMinutes(1));

        await Assert.ThrowsAsync<HttpRequestException>(cache.Get);
        Assert.Equal(2, await cache.Get());
    }

    [Theory]
    [InlineData(TrailerConfigurationType.FrontTrailerSplitLoad, "Front Trailer - Split Load")]
    [InlineData(TrailerConfigurationType.None, "None")]
    [InlineData(null, "")]
    public void Enum_description_is_the_attribute_text_else_the_name(TrailerConfigurationType? value, string expected)
    {
        // A null value gives an empty string, and None, which is expected as its plain name, falls
        // back to the member name.
        Assert.Equal(expected, value.GetEnumDescription());
    }
}
