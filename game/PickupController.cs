using UnityEngine;
using System.Collections;

[System.Serializable]
public class PickupController : MonoBehaviour
{

    public int minimumSpawnDelayTime = 1;
    public int maximumSpawnDelayTime = 5;
    public GameObject pickupPrefab;
    public int numberOfPickups = 12;

    //Store a list of spawn points
    private GameObject[] spawnPointList;
    //Store the corresponding status of a spawn point, as to whether it has a pickup on it
    private UnityScript.Lang.Array spawnIndexAvailableList = new UnityScript.Lang.Array();
    private int numberOfSpawnPoints;

    // Use this for initialization
    public void Awake()
    {
        //Find all the spawn points in the level - you have to assign them a tag of SpawnPoint
        spawnPointList = GameObject.FindGameObjectsWithTag("SpawnPoint");
        // With no tagged spawn points the count is 0, and the pickup count is clamped to 0, so
        // nothing spawns.
        numberOfSpawnPoints = spawnPointList.Length;

        //Make sure we're not requesting more pickups than spawn points
        if (numberOfPickups > numberOfSpawnPoints)
            numberOfPickups = numberOfSpawnPoints;

        //Mark all the spawn points availability to true
        for (int x = 0; x < numberOfSpawnPoints; x++)
            spawnIndexAvailableList[x] = true;

        //Spawn the requested number of pickups
        for (int i = 0; i < numberOfPickups; i++)
            SpawnPickup();
    }

    /// <summary>
    /// Picks a random free spawn point and retries until it finds one; if every point is taken this
    /// loop never ends.
    /// </summary>
    public void SpawnPickup()
    {
        //Pick a random index
        int randomIndex = Random.Range(0, numberOfSpawnPoints);
        //Check we haven't used this spawn point before, choose another if we have
        while (!(bool)spawnIndexAvailableList[randomIndex])
            randomIndex = Random.Range(0, numberOfSpawnPoints);

        //Store the position and rotation
        Vector3 spawnPosition = spawnPointList[randomIndex].transform.position;
        Quaternion spawnRotation = spawnPointList[randomIndex].transform.rotation;

        //Create the actual pickup object in the world at the specified spawn point
        GameObject spawnedPickup = (GameObject)Instantiate(pickupPrefab, spawnPosition, spawnRotation);

        //Set the spawn as parent to the pickup - to keep the object structure clean on runtime
        spawnedPickup.transform.parent = spawnPointList[randomIndex].transform;
        //Tag the pickup with the index number of the spawn points list, to allow identification when it's picked up
        spawnedPickup.name = randomIndex.ToString();
        //Mark the spawn index as used (false)
        spawnIndexAvailableList[randomIndex] = false;
    }

    /// <summary>
    /// Frees the pickup's spawn point, adds one charge, destroys the pickup and spawns a new one,
    /// so the count stays the same.
    /// </summary>
    public void Collected(GameObject pickupCollected)
    {
        //Re-activate the spawn point - based on the index it was tagged with when it spawned
        int pickedUpIndex = int.Parse(pickupCollected.name);
        spawnIndexAvailableList[pickedUpIndex] = true;

        Debug.Log("YOU PICKED UP MONEY!!!", pickupCollected);
        BatteryCollect.charge++;
        //Destroy the pickup in the world
        Destroy(pickupCollected);

        //Spawn the new pickup
        SpawnPickup();
    }

    //Mmm Coroutines. Work well with delayed spawning
    public IEnumerator Main()
    {
        // Waits a random whole number of seconds from the minimum up to but not including the
        // maximum.
        yield return new WaitForSeconds(Random.Range(minimumSpawnDelayTime, maximumSpawnDelayTime));
    }
}
