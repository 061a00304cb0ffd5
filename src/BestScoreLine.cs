/*
 * Places a marker line at the saved best score, labels it, and hides it once the player reaches
 * it.
 */
using UnityEngine;

public class BestScoreLine : MonoBehaviour
{
    private int BestScore;

    void Start()
    {
        // 從 PlayerPrefs 取得最高分數，如果不存在則設為 0
        BestScore = PlayerPrefs.GetInt("最高分",0);

        //将最高分数值显示在第2个子对象的TextMesh组件上
        transform.GetChild(1).GetComponent<TextMesh>().text = "BestScore:" + BestScore.ToString();
        // The score maps directly to depth, so a best of 120 puts the line at z = 120.
        transform.position = new Vector3(0, 0, BestScore);
    }

    void OnTriggerEnter(Collider col) 
    {
        if (col.tag == "Player") 
        {
            this.transform.gameObject.SetActive(false);
        }
    }

    void Update()
    {

    }
}
