/*
 * Finds the DB object and starts a GET whose URL includes Account and gameAbbrev; DB stores the
 * reply's placement codes.
 */
using UnityEngine;

internal class dataFetchScript : MonoBehaviour {


	// Use this for initialization

	public string gameAbbrev = string.Empty;
	public string Account = string.Empty;

	DB db;
	public WWW results;
	void Start () {
		
		db = GameObject.Find("DB").GetComponentInChildren<DB>(); 
		
		
		results = db.GET("http://www.adconfig.example/getdata/"+Account+".php?ID="+gameAbbrev); 

        }




}
