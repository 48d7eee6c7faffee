using UnityEngine;

public class LineDrawer : MonoBehaviour
{
    private LineRenderer LR;
    [SerializeField]
    private Transform[] Points;

    /// <summary>
    /// Sizes the LineRenderer to Points.Length, then sets its positions to the points'.
    /// </summary>
    void Awake()
    {
        LR = GetComponent<LineRenderer>();
        SetUpLine();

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
