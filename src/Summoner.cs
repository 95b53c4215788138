/*
 * A fighter component drives its model's Animator by state name and shows hp, buffs, hit words and
 * skill names through a SummonerStatusView. InitInfoContainer must run before anything writes to
 * the view, and CacheRendererComponents must run before Hide or Show. Hitted and Cured change the
 * local hp that the view shows. A drop to zero marks the fighter dead once and, for a player's
 * fighter, adds it to the shared dead list. UseSkill runs a skill as a coroutine, hands the hit to
 * onAttack, and waits on skillEnd, which other code must set.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A fighter of the battle display, on its model's GameObject: its animator states, moves, effects
/// and status view.
/// </summary>
public class Summoner : MonoBehaviour
{
    /// <summary>
    /// The targets for SetTransparency: Opacity tweens _Opacity to 1, and Transparent tweens it to
    /// 0.
    /// </summary>
    public enum SummonerTranparency
    {
        Opacity,
        Transparent,
    }

    // Seconds that the move to the skill's destination takes.
    const float MOVE_TIME = 0.3f;

    /// <summary>
    /// The card data that this fighter shows; its hp, level, property, scale and player flag are
    /// read from here.
    /// </summary>
    public BSMCard battleCharacterInfo;
    public BattleGlobalData m_battleGlobalData;
    public SummonerStatusView statusView;
    public Vector3 initialPosition;
    public Quaternion initialRotation;
    public Vector3 normal_position;
    /// <summary>
    /// Hitted sets this on the hit that takes hp to zero, and Resurgence clears it. It keeps the
    /// death handling from running twice.
    /// </summary>
    public bool is_die;
    /// <summary>
    /// UseSkill waits on this after onAttack; other code must set it to true for the skill to
    /// finish.
    /// </summary>
    public bool skillEnd;
    /// <summary>
    /// UseSkill invokes this with no null check, so it must be set before UseSkill runs, and
    /// onGoBack likewise.
    /// </summary>
    public Action onAttack;
    public Action onGoBack;

    /// <summary>
    /// Filled by CacheRendererComponents, inactive children included, and read by SetVisible.
    /// </summary>
    private Renderer[] m_renderers;
    // The hp that the status view shows, hit by hit.
    private int m_hp;
    private List<string> m_buffs = new List<string>();

    public void InitInfoContainer()
    {
        statusView = SummonerStatusView.Create(this);
        // The shown hp starts at the card's current hp, not its maximum.
        SetHP(battleCharacterInfo.battle_info.current_hp);
    }

    void OnDestroy()
    {
        // Unity's bool test on the view skips the destroy when the view is already gone.
        if (statusView)
        {
            Destroy(statusView.gameObject);
        }
    }

    public void CacheRendererComponents()
    {
        m_renderers = GetComponentsInChildren<Renderer>(true);
    }

    public void UpdateLevel()
    {
        statusView.SetText("level", "Lv." + battleCharacterInfo.base_info.lv);
    }

    public void UpdateNature()
    {
        statusView.SetText("nature", BSMCardModel.DebugGetPropertyName(battleCharacterInfo.base_info.property_id));
    }

    public void SetHP(int hp)
    {
        // Negative hp is shown as 0, over the card's maximum hp: at 30 hp, a hit of 50 shows
        // 0/max.
        m_hp = Mathf.Max(hp, 0);
        statusView.SetText("hp", m_hp + "/" + battleCharacterInfo.battle_info.hp);
    }

    private void Play(string state)
    {
        // Looks up the Animator on every call and plays a state by name, so the controller needs
        // states named Idle, Walk, Win, Hit, Die and Attack.
        GetComponent<Animator>().Play(state);
    }

    public void Idle() { Play("Idle"); }
    public void Walk() { Play("Walk"); }
    public void Win() { Play("Win"); }

    public void Hide()
    {
        SetVisible(false);
    }

    public void Show()
    {
        SetVisible(true);
    }

    private void SetVisible(bool visible)
    {
        foreach (Renderer renderer in m_renderers)
        {
            renderer.enabled = visible;
        }
        statusView.gameObject.SetActive(visible);
    }

    public void PositionMoved()
    {
        statusView.UpdatePosition();
    }

    public void ResetPositionAndRotation()
    {
        transform.position = initialPosition;
        transform.rotation = initialRotation;
    }

    public void RemoveAllBuff()
    {
        m_buffs.Clear();
        statusView.SetText("buff", string.Empty);
    }

    public void ChangeBuff(string buff_name, bool is_add)
    {
        // Buffs are kept in a list, so adding a name twice shows it twice, and Remove takes out
        // one copy.
        if (is_add) m_buffs.Add(buff_name);
        else m_buffs.Remove(buff_name);
        statusView.SetText("buff", string.Join(" ", m_buffs), true);
    }

    public void PlayAppearEffect()
    {
        PlayGeneralEffectAsync(BDGeneralEffectId.MonsterAppear);
    }

    public void PlayRecoverHPEffect()
    {
        PlayGeneralEffectAsync(BDGeneralEffectId.RecoverHP);
    }

    /// <summary>
    /// Shows the hit word and the damage; at 0 hp the fighter dies.
    /// </summary>
    public void Hitted(HittedInfo info)
    {
        string word = string.Empty;
        // Critical, StrongHit and Miss each put their label before the damage; any other attack
        // type shows only the damage, such as -120.
        if (info.attackType == EnumBSMAttackEffect.Critical) word = BattleSceneUtil.GetLabelById(EnumLabelId.Critical) + " ";
        else if (info.attackType == EnumBSMAttackEffect.StrongHit) word = BattleSceneUtil.GetLabelById(EnumLabelId.StrongHit) + " ";
        else if (info.attackType == EnumBSMAttackEffect.Miss) word = BattleSceneUtil.GetLabelById(EnumLabelId.Miss) + " ";
        // The damage is applied whatever the attack type, Miss included; the shown hp drops by
        // info.hurt.
        SetHP(m_hp - info.hurt);
        statusView.SetText("word", word + "-" + info.hurt, true);
        if (m_hp > 0)
        {
            Play("Hit");
        }
        else if (!is_die)
        {
            is_die = true;
            Play("Die");
            Debug.Log(statusView.name + " dies");
            RemoveAllBuff();
            if (battleCharacterInfo.battle_info.is_player)
            {
                // Only player fighters are collected in the shared dead list.
                m_battleGlobalData.playerDeadList.Add(this);
            }
        }
    }

    public void Cured(HittedInfo info)
    {
        // Healing is capped at the maximum: at 80 of 100, a cure of 50 shows 100/100 while the
        // word still reads +50.
        SetHP(Math.Min(m_hp + info.hurt, battleCharacterInfo.battle_info.hp));
        statusView.SetText("word", "+" + info.hurt, true);
    }

    public void Resurgence()
    {
        // Only clears the death flag and plays Idle; the shown hp stays as it was.
        is_die = false;
        Idle();
    }

    public void ShowSkillName(BSMSkill skill)
    {
        statusView.SetText("skill", skill.skill_name, true);
    }

    public void ShowBuffName(string buff_name)
    {
        statusView.SetText("skill", buff_name, true);
    }

    public void SetTransparency(SummonerTranparency transparency, bool immediately)
    {
        // Tweens _Opacity on the materials under this transform over 0.3 seconds, or at once when
        // immediately is true.
        LYUI.TweenAllMaterialFloat(transform, "_Opacity", transparency == SummonerTranparency.Opacity ? 1 : 0, immediately ? 0 : 0.3f);
    }

    public void SetBrightness(float brightness)
    {
        LYUI.TweenAllMaterialFloat(transform, "_Brightness", brightness, 0);
    }

    public void SetUIDepth(int depth)
    {
        statusView.SetDepth(depth);
    }

    public void PlayEffectAsync(EffectInfo info, bool is_reuse, float particle_scale)
    {
        EffectPlayer.Instance.PlayEffectAsync(info, transform, is_reuse, particle_scale);
    }

    public void PlayGeneralEffectAsync(BDGeneralEffectId id, bool is_reuse = false, Action callback = null)
    {
        EffectPlayer.Instance.PlayEffectAsync(SkillShowModel.GetGeneralEffectInfoById((int)id), transform, is_reuse);
        if (callback != null)
        {
            // The callback runs right after the effect is requested, without waiting for the
            // effect.
            callback();
        }
    }

    /// <summary>
    /// Plays the cast, moves by the skill's move up to its target, attacks (onAttack), waits for
    /// skillEnd and goes back (onGoBack).
    /// </summary>
    public IEnumerator UseSkill(Summoner target, SkillShow skill_show, BattleGlobalData global_data)
    {
        skillEnd = false;
        float scale = battleCharacterInfo.base_info.scale;
        PlayEffectAsync(skill_show.cast_effect, false, scale);
        // Skills with no move, and skills cast on oneself, play in place.
        if (skill_show.move != null && target != this)
        {
            Vector3 target_position = target.transform.position;
            // The stop point is on the line from the target back to the caster, destFrontDistance
            // from the target: with the target at (0,0,0), the caster at (10,0,0) and a distance
            // of 2, it is (2,0,0).
            Vector3 destination = target_position + (transform.position - target_position).normalized * skill_show.move.destFrontDistance;
            transform.LookAt(target_position);
            Walk();
            PlayEffectAsync(skill_show.move_effect, false, scale);
            // Waits while Ext_Move lerps the fighter to the stop point over MOVE_TIME seconds.
            yield return transform.Ext_Move(destination, MOVE_TIME, null, null);
        }
        yield return new WaitForSeconds(skill_show.before_play_skill_delay);
        Play("Attack");
        PlayEffectAsync(skill_show.attack_effect, false, scale);
        onAttack();
        // Checks once per frame until skillEnd is set.
        while (!skillEnd)
        {
            yield return null;
        }
        yield return new WaitForSeconds(skill_show.close_action_complete_delay);
        onGoBack();
        // A fighter that dies during its own skill keeps its Die state instead of going back to
        // Idle.
        if (!is_die)
        {
            Idle();
        }
    }
}
