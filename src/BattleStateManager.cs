using System.Collections.Generic;

/// <summary>
/// Runs a dungeon battle from the simulator's input to its end.
/// </summary>
public class BattleStateManager
{
    private static BattleStateManager m_instance;

    public static BattleStateManager GetInstance()
    {
        if (m_instance == null)
            m_instance = new BattleStateManager();
        return m_instance;
    }

    public BSMDungeonInfo DungeonInfo = new BSMDungeonInfo();

    public List<string> SceneNameList;

    public void HandleBegin(string input)
    {
        throw new System.NotImplementedException();
    }

    public void HandleQuit()
    {
        throw new System.NotImplementedException();
    }
}
