using UnityEngine;

public class LineDrawer : MonoBehaviour
{
    private LineRenderer LR;
    [SerializeField]
    private Transform[] Points;

    /// <summary>
    /// The LineRenderer must already have at least Points.Length positions, because SetUpLine is
    /// not called here.
    /// </summary>
    void Awake()
    {
        LR = GetComponent<LineRenderer>();

        for (int i = 0; i < Points.Length; i++)
        {
            LR.SetPosition(i, Points[i].position);
        }
    }
    void Update()
    {
        
    }

    void SetUpLine()
    {
        LR.positionCount = Points.Length;
    }
}
