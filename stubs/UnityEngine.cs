// Stand-in for the Unity engine: a plain replacement holding only the members this project calls, so the
// lobby scripts build and run in a console host. The speaker and the renderer write to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject
	{
		static readonly List<GameObject> All = new List<GameObject>();
		readonly List<Component> Components = new List<Component>();
		public string name;
		public bool activeSelf = true;

		public GameObject( string name_ ) { name = name_; All.Add( this ); }

		// The newest object of that name, so a scene built again is the one found.
		public static GameObject Find( string name_ ) => All.FindLast( g => g.name == name_ );

		/// <summary>
		/// Only sets the flag, unlike Unity: no OnEnable or OnDisable runs, and Find still returns
		/// an inactive object, where Unity's GameObject.Find skips it.
		/// </summary>
		public void SetActive( bool value_ ) => activeSelf = value_;

		public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T Component_ = new T { gameObject = this };
			Components.Add( Component_ );
			Call( Component_, "Awake", null );
			return Component_;
		}

		public void SendMessage( string method_, SendMessageOptions options_ ) => SendMessage( method_, null, options_ );

		// Calls the named method, public or not, on every component of the object, with value_ when it takes one.
		public void SendMessage( string method_, object value_ = null, SendMessageOptions options_ = SendMessageOptions.RequireReceiver )
		{
			bool Received = false;
			foreach ( Component c in Components.ToArray() )
				Received |= Call( c, method_, value_ );
			if ( !Received && options_ == SendMessageOptions.RequireReceiver )
				Console.Error.WriteLine( "SendMessage " + method_ + " has no receiver!" );
		}

		static bool Call( Component c, string method_, object value_ )
		{
			MethodInfo Method = c.GetType().GetMethod( method_, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
			// A receiver's exception comes out wrapped in TargetInvocationException and skips the
			// remaining components, where Unity logs it and goes on.
			Method?.Invoke( c, Method.GetParameters().Length == 0 ? null : new[] { value_ } );
			return Method != null;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		// Runs the named coroutine to its end, waiting out each WaitForSeconds.
		public void StartCoroutine( string method_ )
		{
			// Runs the whole coroutine at once, sleeping the thread at each WaitForSeconds, where
			// Unity returns at the first yield and resumes it on later frames.
			IEnumerator Routine = (IEnumerator) GetType().GetMethod( method_, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( this, null );
			while ( Routine.MoveNext() )
				if ( Routine.Current is WaitForSeconds Wait )
					Thread.Sleep( (int)( Wait.seconds * 1000 ) );
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds( float seconds_ ) { seconds = seconds_; }
	}

	public class AudioClip { public string name; }

	public class AudioSource : Component
	{
		public void PlayOneShot( AudioClip clip_ ) => Console.WriteLine( "sound " + clip_.name );
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		string Text_;
		public Color color = Color.white;
		public string text { get => Text_; set { Text_ = value; Console.WriteLine( "text " + color + " " + value ); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color( float r_, float g_, float b_ ) { r = r_; g = g_; b = b_; a = 1; }
		public static Color white => new Color( 1, 1, 1 );
		public static Color gray => new Color( 0.5f, 0.5f, 0.5f );
		public static Color green => new Color( 0, 1, 0 );
		/// <summary>
		/// Pure yellow here; Unity's Color.yellow is (1, 0.92, 0.016, 1).
		/// </summary>
		public static Color yellow => new Color( 1, 1, 0 );
		public static Color cyan => new Color( 0, 1, 1 );
		public override string ToString() => $"RGBA({r:0.0}, {g:0.0}, {b:0.0}, {a:0.0})";
	}

	// Kept in a file beside the program, so saved data outlives the process as on a phone.
	public static class PlayerPrefs
	{
		static readonly string File_Path = Path.Combine( AppContext.BaseDirectory, "PlayerPrefs.json" );

		static Dictionary<string, string> Read() => File.Exists( File_Path ) ? JsonSerializer.Deserialize<Dictionary<string, string>>( File.ReadAllText( File_Path ) ) : new Dictionary<string, string>();

		public static string GetString( string key_ ) => Read().TryGetValue( key_, out string Value ) ? Value : "";
		public static int GetInt( string key_ ) => int.TryParse( GetString( key_ ), out int Value ) ? Value : 0;
		public static void SetInt( string key_, int value_ ) => SetString( key_, value_.ToString() );
		public static void SetString( string key_, string value_ )
		{
			Dictionary<string, string> Prefs = Read();
			Prefs[ key_ ] = value_;
			File.WriteAllText( File_Path, JsonSerializer.Serialize( Prefs ) );
		}
		public static void DeleteAll() => File.Delete( File_Path );
	}

	public static class Application
	{
		// Set by Quit, so the host stops.
		public static bool quitRequested;
		public static string streamingAssetsPath => Path.Combine( AppContext.BaseDirectory, "StreamingAssets" );
		public static void Quit() => quitRequested = true;
	}

	public static class Random
	{
		static readonly System.Random Generator = new System.Random();
		public static int Range( int min_, int max_ ) => Generator.Next( min_, max_ );
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };
		public static string ToJson( object obj_ ) => JsonSerializer.Serialize( obj_, obj_.GetType(), Options );
		public static T FromJson<T>( string json_ ) => JsonSerializer.Deserialize<T>( json_, Options );
	}
}
