using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class Skin_Data
{
	public int S_STAR;
}

/// <summary>
/// The game's data tables, read from StreamingAssets when the game starts. Each file has a header row,
/// then one row an entry: "index,value".
/// </summary>
public class DataTableManager : Singleton<DataTableManager>
{
	// Row 0 is the empty-slot marker of the mix lists.
	public Skin_Data[] refSkin = Read_Table( "Skin_Table.csv" ).Select( c => new Skin_Data { S_STAR = int.Parse( c[ 1 ] ) } ).ToArray();

	readonly Dictionary<int, string> Language_Data = Read_Table( "Language_Table.csv" ).ToDictionary( c => int.Parse( c[ 0 ] ), c => c[ 1 ] );

	static IEnumerable<string[]> Read_Table( string file_ )
	{
		return File.ReadLines( Path.Combine( Application.streamingAssetsPath, file_ ) ).Skip( 1 ).Select( l => l.Split( ',', 2 ) );
	}

	public string GetLanguageData( int id_ )
	{
		return Language_Data[ id_ ];
	}
}
