// Stands in for the Unity engine: assets from Resources/, saved preferences, sound clips and sources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	/// <summary>Assets from the folder Resources/ beside the program; null where no file is.</summary>
	public static class Resources
	{
		public static string Klasor = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> yuklenen = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (yuklenen.TryGetValue(path, out var o)) return o;
			string dizin = Path.Combine(Klasor, Path.GetDirectoryName(path) ?? string.Empty);
			string dosya = Directory.Exists(dizin) ? Directory.GetFiles(dizin).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
			if (dosya == null) return null;
			if (Path.GetExtension(dosya) == ".wav") o = AudioClip.WavOku(dosya);
			else o = new TextAsset { text = File.ReadAllText(dosya) };
			o.name = Path.GetFileName(path);
			return yuklenen[path] = o;
		}
		public static T Load<T>(string path) where T : Object => Load(path) as T;
		public static Object GetBuiltinResource(Type type, string path) => type == typeof(Font) ? new Font { name = path } : null;
	}

	/// <summary>Preferences kept in a file; the host may set its path.</summary>
	public static class PlayerPrefs
	{
		public static string Dosya = "PlayerPrefs.txt";
		static Dictionary<string, string> veri;

		static Dictionary<string, string> Veri()
		{
			if (veri != null) return veri;
			veri = new Dictionary<string, string>();
			if (File.Exists(Dosya))
				foreach (var satir in File.ReadAllLines(Dosya))
				{
					int i = satir.IndexOf('\t');
					if (i > 0) veri[satir.Substring(0, i)] = satir.Substring(i + 1).Replace("\\n", "\n");
				}
			return veri;
		}
		/// <summary>Forgets what was read, so the file is read again (a new start).</summary>
		public static void Yenile() { veri = null; }

		public static void SetInt(string key, int value) => Veri()[key] = value.ToString(CultureInfo.InvariantCulture);
		public static int GetInt(string key) => Veri().TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
		public static void SetString(string key, string value) => Veri()[key] = value ?? string.Empty;
		public static string GetString(string key) => Veri().TryGetValue(key, out var v) ? v : string.Empty;
		public static void DeleteKey(string key) => Veri().Remove(key);
		/// <summary>
		/// Only this call writes the file; Unity also saves preferences when the application quits.
		/// </summary>
		public static void Save()
		{
			var sb = new StringBuilder();
			foreach (var kv in Veri()) sb.Append(kv.Key).Append('\t').Append(kv.Value.Replace("\n", "\\n")).Append('\n');
			File.WriteAllText(Dosya, sb.ToString());
		}
	}

	public class AudioClip : Object
	{
		float[] veri = new float[0];
		public int frequency { get; private set; }
		public int channels { get; private set; }
		public int samples => channels == 0 ? 0 : veri.Length / channels;
		public float length => frequency == 0 ? 0 : (float)samples / frequency;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, veri = new float[lengthSamples * channels], channels = channels, frequency = frequency };

		/// <summary>Copies interleaved samples from the sample offset, as far as the clip goes.</summary>
		public bool GetData(float[] data, int offsetSamples)
		{
			int bas = offsetSamples * channels;
			int n = Math.Max(0, Math.Min(data.Length, veri.Length - bas));
			if (n > 0) Array.Copy(veri, bas, data, 0, n);
			return true;
		}
		public bool SetData(float[] data, int offsetSamples)
		{
			int bas = offsetSamples * channels;
			int n = Math.Max(0, Math.Min(data.Length, veri.Length - bas));
			if (n > 0) Array.Copy(data, 0, veri, bas, n);
			return true;
		}

		/// <summary>Reads a PCM WAV file of 8 or 16 bits.</summary>
		internal static AudioClip WavOku(string dosya)
		{
			byte[] b = File.ReadAllBytes(dosya);
			var c = new AudioClip();
			int bit = 16;
			for (int i = 12; i + 8 <= b.Length;)
			{
				string id = Encoding.ASCII.GetString(b, i, 4);
				int boy = BitConverter.ToInt32(b, i + 4);
				if (id == "fmt ")
				{
					c.channels = BitConverter.ToInt16(b, i + 10);
					c.frequency = BitConverter.ToInt32(b, i + 12);
					bit = BitConverter.ToInt16(b, i + 22);
				}
				else if (id == "data")
				{
					boy = Math.Min(boy, b.Length - i - 8);
					int n = boy / (bit / 8);
					c.veri = new float[n];
					for (int k = 0; k < n; k++)
						c.veri[k] = bit == 8 ? (b[i + 8 + k] - 128) / 128f : BitConverter.ToInt16(b, i + 8 + 2 * k) / 32768f;
				}
				i += 8 + boy + (boy & 1);
			}
			return c;
		}
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	/// <summary>Keeps its values; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		float ses = 1;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		public float spread { get; set; }
		public float spatialBlend { get; set; }
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
		public float pitch { get; set; } = 1;
		public float volume { get => ses; set => ses = Mathf.Clamp01(value); }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, even after a clip without loop would have ended; in
		/// Unity it turns false when playback ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
