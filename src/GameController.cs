/*
 * Places trees.n copies of the tree prefab at random spots on the ground plane, none within 2.5
 * units of the origin, and quits the app while p is held.
 */
using UnityEngine;


[System.Serializable]
public class Trees
{
    public GameObject tree;
    public int n;
    public int range;
}


public class GameController : MonoBehaviour
{
    public Trees trees;

    // Start is called before the first frame update
    void Start()
    {
        SpawnTrees(trees.n);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("p"))
        {
            Application.Quit();
        }
    }

    void SpawnTrees(int n)
    {
        for (int i = 0; i < n; i++)
        {
            // With int arguments, Random.Range returns whole numbers from -range to range-1.
            float x = Random.Range(-trees.range, trees.range);
            float z = Random.Range(-trees.range, trees.range);
            // The point (1,2) is 2.24 away and is rerolled; (2,2) is 2.83 away and is kept.
            while (Mathf.Sqrt(Mathf.Pow(x, 2) + Mathf.Pow(z, 2)) < 2.5)
            {
                x = Random.Range(-trees.range, trees.range);
                z = Random.Range(-trees.range, trees.range);
            }
            Vector3 position = new Vector3(x, 0, z);
            Quaternion rotation = Quaternion.identity;
            Instantiate(trees.tree, position, rotation);
        }
    }


}
