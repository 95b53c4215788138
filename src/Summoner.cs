using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// A fighter of the battle display, on its model's GameObject.
/// </summary>
public class Summoner : MonoBehaviour
{
    public enum SummonerTranparency
    {
        Opacity,
        Transparent,
    }

    public BSMCard battleCharacterInfo;
    public BattleGlobalData m_battleGlobalData;
    public SummonerStatusView statusView;
    public Vector3 initialPosition;
    public Quaternion initialRotation;
    public Vector3 normal_position;
    public bool is_die;
    public bool skillEnd;
    public Action onAttack;
    public Action onGoBack;

    public void InitInfoContainer() { throw new NotImplementedException(); }
    public void CacheRendererComponents() { throw new NotImplementedException(); }
    public void UpdateLevel() { throw new NotImplementedException(); }
    public void UpdateNature() { throw new NotImplementedException(); }
    public void Idle() { throw new NotImplementedException(); }
    public void Walk() { throw new NotImplementedException(); }
    public void Win() { throw new NotImplementedException(); }
    public void Hide() { throw new NotImplementedException(); }
    public void Show() { throw new NotImplementedException(); }
    public void PositionMoved() { throw new NotImplementedException(); }
    public void ResetPositionAndRotation() { throw new NotImplementedException(); }
    public void RemoveAllBuff() { throw new NotImplementedException(); }
    public void PlayAppearEffect() { throw new NotImplementedException(); }
    public void PlayRecoverHPEffect() { throw new NotImplementedException(); }
    public void Hitted(HittedInfo info) { throw new NotImplementedException(); }
    public void Cured(HittedInfo info) { throw new NotImplementedException(); }
    public void Resurgence() { throw new NotImplementedException(); }
    public void ShowSkillName(BSMSkill skill) { throw new NotImplementedException(); }
    public void ShowBuffName(string buff_name) { throw new NotImplementedException(); }
    public void SetTransparency(SummonerTranparency transparency, bool immediately) { throw new NotImplementedException(); }
    public void SetBrightness(float brightness) { throw new NotImplementedException(); }
    public void SetUIDepth(int depth) { throw new NotImplementedException(); }
    public void PlayEffectAsync(EffectInfo info, bool is_reuse, float particle_scale) { throw new NotImplementedException(); }
    public void PlayGeneralEffectAsync(BDGeneralEffectId id, bool is_reuse = false, Action callback = null) { throw new NotImplementedException(); }
    public IEnumerator UseSkill(Summoner target, SkillShow skill_show, BattleGlobalData global_data) { throw new NotImplementedException(); }
}
