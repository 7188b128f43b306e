using UnityEngine;

/// <summary>
/// Unity stores enum fields as integers; reordering members changes saved selections.
/// </summary>
[System.Serializable]
public enum settingBtn {sound,music,ads}//enum for setting buttons
[System.Serializable]
public enum shopBtn {Engine,Suspension,Tyers,Feul}
