// Stand-in for java.security (providers, keys, key pairs, key factory, secure random, signatures, key stores,
// X.509 certificates), javax.crypto.Cipher, javax.security.auth.x500.X500Principal and
// java.math.BigInteger of the Java class library: the members that the CAPF client and the
// provider's TLS path call, over BouncyCastle. RSA is the only key algorithm. A key store is a
// PKCS#12 file whatever its type name ("JKS" too): .NET reads no JKS.
using System.Collections.Generic;
using System.Linq;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BcBigInteger = Org.BouncyCastle.Math.BigInteger;

namespace java.security
{
	public class GeneralSecurityException : lang.Exception
	{
		public GeneralSecurityException() { }
		public GeneralSecurityException(string message) : base(message) { }
		public GeneralSecurityException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException(string message) : base(message) { }
	}

	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException(string message) : base(message) { }
	}

	public interface Key
	{
		string getAlgorithm();
		string getFormat();
		byte[] getEncoded();
	}

	public interface PublicKey : Key { }

	public interface PrivateKey : Key { }

	/// <summary>An RSA key over its BouncyCastle parameters; encoded as X.509 (public) or PKCS#8 (private).</summary>
	internal sealed class RsaKey : lang.Object, PublicKey, PrivateKey
	{
		internal readonly AsymmetricKeyParameter parameters;

		internal RsaKey(AsymmetricKeyParameter parameters) { this.parameters = parameters; }

		public string getAlgorithm() => "RSA";
		public string getFormat() => parameters.IsPrivate ? "PKCS#8" : "X.509";
		public byte[] getEncoded() => parameters.IsPrivate
			? PrivateKeyInfoFactory.CreatePrivateKeyInfo(parameters).GetDerEncoded()
			: SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(parameters).GetDerEncoded();

		internal static RsaKey of(Key key) => key as RsaKey ?? throw new InvalidKeyException("not an RSA key: " + key);
	}

	public class InvalidKeyException : GeneralSecurityException
	{
		public InvalidKeyException(string message) : base(message) { }
	}

	public sealed class KeyPair : lang.Object
	{
		private readonly PublicKey publicKey;
		private readonly PrivateKey privateKey;

		public KeyPair(PublicKey publicKey, PrivateKey privateKey) { this.publicKey = publicKey; this.privateKey = privateKey; }
		public PublicKey getPublic() => publicKey;
		public PrivateKey getPrivate() => privateKey;
	}

	internal static class Algorithms
	{
		/// <summary>The algorithm name, checked against the names this stand-in knows; the provider name is ignored.</summary>
		internal static string check(string name, params string[] known)
		{
			// Overloads that take a provider name never look at it, whereas Java throws
			// NoSuchProviderException for a provider that is not installed.
			string found = known.FirstOrDefault(k => string.Equals(k, name, global::System.StringComparison.OrdinalIgnoreCase));
			return found ?? throw new NoSuchAlgorithmException(name + " not available");
		}
	}

	public class KeyPairGenerator : lang.Object
	{
		private int bits = 2048;
		private SecureRandom random = new SecureRandom();

		public static KeyPairGenerator getInstance(string algorithm) { Algorithms.check(algorithm, "RSA"); return new KeyPairGenerator(); }
		public static KeyPairGenerator getInstance(string algorithm, string provider) => getInstance(algorithm);

		/// <summary>
		/// Any size is kept here; Java's RSA generator throws InvalidParameterException for sizes
		/// below 512 bits.
		/// </summary>
		public void initialize(int keySize) { bits = keySize; }
		public void initialize(int keySize, SecureRandom random) { bits = keySize; this.random = random; }

		public KeyPair generateKeyPair()
		{
			var generator = new RsaKeyPairGenerator();
			generator.Init(new RsaKeyGenerationParameters(BcBigInteger.ValueOf(65537), random.random, bits, 80));
			AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
			return new KeyPair(new RsaKey(pair.Public), new RsaKey(pair.Private));
		}

	}

	public class KeyFactory : lang.Object
	{
		public static KeyFactory getInstance(string algorithm) { Algorithms.check(algorithm, "RSA"); return new KeyFactory(); }
		public static KeyFactory getInstance(string algorithm, string provider) => getInstance(algorithm);

		/// <summary>
		/// The spec must be an EncodedKeySpec holding a PKCS#8 encoding; a bad encoding gives
		/// BouncyCastle's exception, where Java throws InvalidKeySpecException.
		/// </summary>
		public PrivateKey generatePrivate(spec.KeySpec keySpec) => new RsaKey(PrivateKeyFactory.CreateKey(((spec.EncodedKeySpec)keySpec).getEncoded()));
	}

	public class SecureRandom : lang.Object
	{
		internal readonly Org.BouncyCastle.Security.SecureRandom random = new Org.BouncyCastle.Security.SecureRandom();

		public SecureRandom() { }

		public static SecureRandom getInstance(string algorithm) { Algorithms.check(algorithm, "SHA1PRNG", "FIPS186PRNG"); return new SecureRandom(); }
		public static SecureRandom getInstance(string algorithm, string provider) => getInstance(algorithm);

		public byte[] generateSeed(int count) => Org.BouncyCastle.Security.SecureRandom.GetNextBytes(random, count);
		/// <summary>
		/// BouncyCastle adds the seed to its own seeding, so output stays unpredictable; Java's
		/// SHA1PRNG seeded before first use gives a fixed sequence for a given seed.
		/// </summary>
		public void setSeed(byte[] seed) => random.SetSeed(seed);
		public void nextBytes(byte[] bytes) => random.NextBytes(bytes);
	}

	/// <summary>RSA signatures with PKCS#1 v1.5 padding over SHA-1, SHA-224 or SHA-256 ("SHA256withRSA" and the like).</summary>
	public class Signature : lang.Object
	{
		private readonly ISigner signer;

		private Signature(ISigner signer) { this.signer = signer; }

		public static Signature getInstance(string algorithm)
		{
			string name = Algorithms.check(algorithm, "SHA1withRSA", "SHA224withRSA", "SHA256withRSA");
			return new Signature(SignerUtilities.GetSigner(name));
		}

		public static Signature getInstance(string algorithm, string provider) => getInstance(algorithm);

		public void initSign(PrivateKey key) => signer.Init(true, RsaKey.of(key).parameters);
		public void initSign(PrivateKey key, SecureRandom random) => initSign(key);
		public void initVerify(PublicKey key) => signer.Init(false, RsaKey.of(key).parameters);
		public void update(byte[] data) => signer.BlockUpdate(data, 0, data.Length);
		public void update(byte[] data, int offset, int length) => signer.BlockUpdate(data, offset, length);
		public byte[] sign() => signer.GenerateSignature();
		public bool verify(byte[] signature) => signer.VerifySignature(signature);
	}

	/// <summary>A named provider of security algorithms.</summary>
	public class Provider : lang.Object
	{
		private readonly string name;
		internal Provider(string name) { this.name = name; }
		public string getName() => name;
	}

	/// <summary>The installed providers: one, "SUN", standing for the algorithms of this stand-in.</summary>
	public static class Security
	{
		private static readonly List<Provider> providers = new List<Provider> { new Provider("SUN") };

		public static Provider[] getProviders() { lock (providers) return providers.ToArray(); }
		/// <summary>
		/// Removing "SUN" empties the list, but every getInstance here still serves its algorithms,
		/// where in Java the removed provider's algorithms become unavailable.
		/// </summary>
		public static void removeProvider(string name) { lock (providers) providers.RemoveAll(p => p.getName() == name); }
	}

	/// <summary>Key entries (private key and certificate chain) and certificate entries, kept in PKCS#12 form.</summary>
	public class KeyStore : lang.Object
	{
		private Pkcs12Store entries;

		public static KeyStore getInstance(string type) { Algorithms.check(type, "JKS", "PKCS12"); return new KeyStore(); }
		public static KeyStore getInstance(string type, string provider) => getInstance(type);

		private Pkcs12Store loaded() => entries ?? throw new KeyStoreException("Uninitialized keystore");

		public void load(io.InputStream stream, char[] password)
		{
			entries = new Pkcs12StoreBuilder().Build();
			if (stream == null)
			{
				return;
			}
			try
			{
				var bytes = new global::System.IO.MemoryStream();
				byte[] buffer = new byte[4096];
				for (int n; (n = stream.read(buffer, 0, buffer.Length)) > 0;)
				{
					bytes.Write(buffer, 0, n);
				}
				bytes.Position = 0;
				entries.Load(bytes, password);
			}
			catch (global::System.Exception e) when (!(e is lang.Throwable))
			{
				throw new io.IOException("Invalid keystore format", e);
			}
		}

		public void store(io.OutputStream stream, char[] password)
		{
			var bytes = new global::System.IO.MemoryStream();
			loaded().Save(bytes, password, new Org.BouncyCastle.Security.SecureRandom());
			byte[] data = bytes.ToArray();
			stream.write(data, 0, data.Length);
		}

		public void setKeyEntry(string alias, Key key, char[] password, cert.Certificate[] chain)
		{
			loaded().SetKeyEntry(alias, new AsymmetricKeyEntry(RsaKey.of(key).parameters), chain.Select(c => new X509CertificateEntry(((cert.X509Certificate)c).certificate)).ToArray());
		}

		public void setCertificateEntry(string alias, cert.Certificate certificate)
		{
			loaded().SetCertificateEntry(alias, new X509CertificateEntry(((cert.X509Certificate)certificate).certificate));
		}

		public cert.Certificate getCertificate(string alias)
		{
			X509CertificateEntry entry = loaded().GetCertificate(alias);
			return entry == null ? null : new cert.X509Certificate(entry.Certificate);
		}

		public cert.Certificate[] getCertificateChain(string alias)
		{
			X509CertificateEntry[] chain = loaded().GetCertificateChain(alias);
			return chain?.Select(e => (cert.Certificate)new cert.X509Certificate(e.Certificate)).ToArray();
		}

		public Key getKey(string alias, char[] password)
		{
			// The password is not checked here: any value returns the key, where Java throws
			// UnrecoverableKeyException for a wrong one. Only the store's password, given to
			// store, protects entries when saved.
			AsymmetricKeyEntry entry = loaded().GetKey(alias);
			return entry == null ? null : new RsaKey(entry.Key);
		}

		public util.Enumeration aliases() => new util.ArrayEnumeration(loaded().Aliases.Cast<object>().ToArray());
		public int size() => loaded().Count;

		/// <summary>The key entries, for the TLS key managers.</summary>
		internal IEnumerable<KeyValuePair<AsymmetricKeyParameter, X509Certificate[]>> keyEntries() =>
			loaded().Aliases.Where(a => loaded().IsKeyEntry(a))
				.Select(a => new KeyValuePair<AsymmetricKeyParameter, X509Certificate[]>(loaded().GetKey(a).Key, loaded().GetCertificateChain(a).Select(e => e.Certificate).ToArray()));

		/// <summary>Every certificate the store holds, for the TLS trust managers.</summary>
		internal IEnumerable<X509Certificate> certificates() =>
			loaded().Aliases.SelectMany(a => loaded().IsKeyEntry(a) ? loaded().GetCertificateChain(a).Select(e => e.Certificate) : new[] { loaded().GetCertificate(a).Certificate });
	}
}

namespace java.security.spec
{
	public interface KeySpec { }

	public abstract class EncodedKeySpec : lang.Object, KeySpec
	{
		private readonly byte[] encoded;
		protected EncodedKeySpec(byte[] encoded) { this.encoded = encoded; }
		public byte[] getEncoded() => encoded;
	}

	public class PKCS8EncodedKeySpec : EncodedKeySpec
	{
		public PKCS8EncodedKeySpec(byte[] encoded) : base(encoded) { }
	}

	public class X509EncodedKeySpec : EncodedKeySpec
	{
		public X509EncodedKeySpec(byte[] encoded) : base(encoded) { }
	}
}

namespace java.security.cert
{
	public class CertificateException : GeneralSecurityException
	{
		public CertificateException(string message) : base(message) { }
	}

	public class CertificateEncodingException : CertificateException
	{
		public CertificateEncodingException(string message) : base(message) { }
	}

	public abstract class Certificate : lang.Object
	{
		public abstract byte[] getEncoded();
		public abstract PublicKey getPublicKey();
	}

	public class X509Certificate : Certificate
	{
		internal readonly Org.BouncyCastle.X509.X509Certificate certificate;

		internal X509Certificate(Org.BouncyCastle.X509.X509Certificate certificate) { this.certificate = certificate; }

		/// <summary>The certificate of a DER encoding.</summary>
		public X509Certificate(byte[] der) : this(new X509CertificateParser().ReadCertificate(der)) { }

		public override byte[] getEncoded() => certificate.GetEncoded();
		/// <summary>
		/// The key is wrapped as RSA whatever the certificate holds, so an EC certificate gives a
		/// key whose getAlgorithm says RSA, where Java returns an EC key.
		/// </summary>
		public override PublicKey getPublicKey() => new RsaKey(certificate.GetPublicKey());
		public javax.security.auth.x500.X500Principal getIssuerX500Principal() => new javax.security.auth.x500.X500Principal(certificate.IssuerDN.GetDerEncoded());
		public javax.security.auth.x500.X500Principal getSubjectX500Principal() => new javax.security.auth.x500.X500Principal(certificate.SubjectDN.GetDerEncoded());
		public math.BigInteger getSerialNumber() => new math.BigInteger(certificate.SerialNumber.ToByteArray());
		public void verify(PublicKey key) => certificate.Verify(RsaKey.of(key).parameters);
		public override string toString() => certificate.ToString();
		public override bool equals(object obj) => obj is X509Certificate other && other.certificate.Equals(certificate);
		public override int hashCode() => certificate.GetHashCode();
	}
}

namespace javax.security.auth.x500
{
	/// <summary>An X.500 distinguished name; equal names have equal DER encodings.</summary>
	public sealed class X500Principal : java.lang.Object
	{
		private readonly Org.BouncyCastle.Asn1.X509.X509Name name;

		public X500Principal(byte[] der) { name = Org.BouncyCastle.Asn1.X509.X509Name.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(der)); }

		public byte[] getEncoded() => name.GetDerEncoded();
		/// <summary>
		/// The attributes come in the order of the encoding, whereas Java's getName gives RFC 2253
		/// form, which lists the last attribute first.
		/// </summary>
		public string getName() => name.ToString();
		public override string toString() => name.ToString();
		public override bool equals(object obj) => obj is X500Principal other && other.name.Equivalent(name);
		public override int hashCode() => name.GetHashCode();
	}
}

namespace java.math
{
	public class BigInteger : lang.Object
	{
		private readonly BcBigInteger value;

		/// <summary>The two's-complement big-endian number of bytes, as Java reads it.</summary>
		public BigInteger(byte[] bytes) { value = new BcBigInteger(bytes); }

		public byte[] toByteArray() => value.ToByteArray();
		public override string toString() => value.ToString();
		public override bool equals(object obj) => obj is BigInteger other && other.value.Equals(value);
		public override int hashCode() => value.GetHashCode();
	}
}

namespace javax.crypto
{
	/// <summary>RSA encryption and decryption with PKCS#1 v1.5 padding ("RSA/ECB/PKCS1Padding").</summary>
	public class Cipher : java.lang.Object
	{
		public const int ENCRYPT_MODE = 1;
		public const int DECRYPT_MODE = 2;

		private readonly Pkcs1Encoding engine = new Pkcs1Encoding(new RsaBlindedEngine());
		private readonly global::System.IO.MemoryStream input = new global::System.IO.MemoryStream();

		public static Cipher getInstance(string transformation)
		{
			java.security.Algorithms.check(transformation, "RSA/ECB/PKCS1Padding", "RSA");
			return new Cipher();
		}

		public static Cipher getInstance(string transformation, string provider) => getInstance(transformation);

		public void init(int mode, java.security.Key key)
		{
			engine.Init(mode == ENCRYPT_MODE, java.security.RsaKey.of(key).parameters);
			input.SetLength(0);
		}

		public int getOutputSize(int inputLength) => engine.GetOutputBlockSize();

		public int update(byte[] data, int offset, int length, byte[] output, int outputOffset)
		{
			input.Write(data, offset, length);
			return 0;
		}

		public int doFinal(byte[] output, int outputOffset)
		{
			byte[] result = doFinal(new byte[0]);
			// An output array too short for the result fails in Array.Copy, where Java throws
			// ShortBufferException.
			global::System.Array.Copy(result, 0, output, outputOffset, result.Length);
			return result.Length;
		}

		public byte[] doFinal(byte[] data)
		{
			input.Write(data, 0, data.Length);
			byte[] all = input.ToArray();
			input.SetLength(0);
			return engine.ProcessBlock(all, 0, all.Length);
		}
	}
}
