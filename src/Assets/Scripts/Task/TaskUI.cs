/*
 * Builds the task window from a prefab under the Canvas and leaves it hidden. It keeps the root
 * and the TaskObjListPanel, which TaskObjUI uses as the parent of task rows through
 * PlayerInfo.GameUI.TaskUIPanel. That is why this window must be created before any task row.
 */
using UnityEngine;

public class TaskUI : MonoBehaviour {

    private GameObject _TaskMainPanel;
    private GameObject _TaskListPanl;
    
    public TaskUI CreatTaskUIPanel()
    {
        TaskUI Temp = new TaskUI();
        Temp.TaskMainPanel = GameObject.Instantiate(Resources.Load("Prefarbs/TaskPanel", typeof(GameObject)) as GameObject);
        Temp.TaskMainPanel.transform.parent = GameObject.Find("Canvas").transform;
        Temp.TaskMainPanel.transform.localScale = new Vector3(1f, 1f, 1f);
        Temp.TaskMainPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        Temp.TaskListPanl = Temp.TaskMainPanel.transform.Find("MaskPanel/TaskObjListPanel").gameObject;
        Temp.TaskMainPanel.SetActive(false);
        return Temp;
    }

    public GameObject TaskMainPanel
    {
        set { _TaskMainPanel = value; }
        get { return _TaskMainPanel; }
    }

    public GameObject TaskListPanl
    {
        set { _TaskListPanl = value; }
        get { return _TaskListPanl; }
    }
}
