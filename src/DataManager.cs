/*
 * Keeps the player's GameData in memory and moves it as JSON through the PlayerPrefs key gameData
 * or the cloud save; the delete call wipes every PlayerPrefs key and quits.
 */
using UnityEngine;
using Prime31;

public class DataManager
{
	public GameData gameData = new GameData();

	public void LoadData()
	{
		string Json_Temp = PlayerPrefs.GetString( "gameData" );
		gameData = Json_Temp == "" ? new GameData() : JsonUtility.FromJson<GameData>( Json_Temp );
	}

	public void SaveData()
	{
		PlayerPrefs.SetString( "gameData", JsonUtility.ToJson( gameData ) );
	}

	public void SaveData_Cloud()
	{
		PlayGameServices.saveToCloud( JsonUtility.ToJson( gameData ) );
	}

	public void DeleteAllData_Exit()
	{
		PlayerPrefs.DeleteAll();
		gameData = new GameData();
		Application.Quit();
	}
}
