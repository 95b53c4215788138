/*
 * Plays particle effects in a battle scene, either attached to a target transform or placed at a
 * world point, and recycles them through a pool keyed by name. Each play path takes an instance
 * from the pool when is_reuse is set, or loads one otherwise, then positions it and starts
 * coroutines. DelayNotFollow detaches a following effect after follow_time, and DelayDestroy
 * either pools or destroys the effect after duration. OnEnable sets the static Instance and finds
 * the recycler and effect roots under the parent, so it must run before any play call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EffectPlayer : MonoBehaviour
{
    public BDStaticInfo static_info;

    /// <summary>
    /// Layer given to effects placed at a world point.
    /// </summary>
    const int CARD_BATTLE_LAYER = 13;
    /// <summary>
    /// Pool of inactive effects keyed by GameObject name. DelayDestroy renames each effect to its
    /// file name before pooling it, so the keys match what ReuseParticleEffect looks up.
    /// </summary>
    Dictionary<string, List<GameObject>> m_unused_particle_effect_dict = new Dictionary<string, List<GameObject>>();

    static EffectPlayer effect_player = null;
    /// <summary>
    /// Set in OnEnable, so the most recently enabled instance is the one returned; it is not
    /// cleared on disable.
    /// </summary>
    public static EffectPlayer Instance
    {
        get {
            return effect_player; 
        }
    }

    Transform m_particle_eff_recycler_root;
    Transform m_effect_root;

    void OnEnable()
    {
        effect_player = this;
        m_particle_eff_recycler_root = LYUI.GetTrans(this.transform.parent, "particle_effect_recycler");
        m_effect_root = LYUI.GetTrans(this.transform.parent, "effect_root");
    }

    /// <summary>
    /// Returns null when info is null or no instance can be obtained; otherwise returns the
    /// effect's transform. If the mount point is missing, target itself is used.
    /// </summary>
    public Transform PlayEffect(EffectInfo info, Transform target, bool is_reuse = false, float particle_scale = 1f, string name = null)
    {
        if (info == null)
        {
            return null;
        }

        GameObject effect = null;

        // A pooled instance is tried first, and an empty pool falls through to a fresh load.
        if (is_reuse)
        {
            effect = ReuseParticleEffect(info.fileName);
        }

        if (effect == null)
        {
            effect = LoadEffect(info.fileName);
        }

        if (effect == null)
        {
            Debug.LogError("Effect Load Failed. effect name: " + info.fileName);
            return null;
        }

        if (name != null)
        {
            effect.name = name;
        }

        Transform mount_trans = target;
        if (!string.IsNullOrEmpty(info.mount_point_name))
        {
            mount_trans = Util.GetTrans(mount_trans, info.mount_point_name);
            if (mount_trans == null)
            {
                mount_trans = target;
            }
        }

        // A following effect is scaled and becomes a child of the mount point. A non-following
        // effect goes under the effect root at the mount's current position and takes the mount's
        // layer, so it stays where it spawned.
        if (info.follow)
        {
            ScaleParticles(effect, particle_scale);
            BattleSceneUtil.AddChild(mount_trans.gameObject, effect);

            if (target.GetComponent<TrialBattleCardCtl>())
            {
                target.GetComponent<TrialBattleCardCtl>().AddEffectOnModel(effect);
            }
        }
        else
        {
            effect.transform.parent = m_effect_root;
            effect.transform.position = mount_trans.position;
            LYUI.SetLayer(mount_trans.gameObject.layer, effect.transform, null);

            // Uses target's current rotation when use_character_attack_orientation is set;
            // otherwise it uses the initial rotation of a Summoner or TrialBattleCardCtl on
            // target. If target has neither component, the loaded rotation is kept.
            if (info.use_character_attack_orientation)
            {
                effect.transform.rotation = target.rotation;
            }
            else if (target.GetComponent<Summoner>() != null)
            {
                effect.transform.rotation = target.GetComponent<Summoner>().initialRotation;
            }
            else if (target.GetComponent<TrialBattleCardCtl>() != null)
            {
                effect.transform.rotation = target.GetComponent<TrialBattleCardCtl>().m_init_rotation;
            }
        }

        // A follow_time of 0 or less keeps the effect attached for its whole life.
        if (info.follow && info.follow_time > 0)
        {
            StartCoroutine(DelayNotFollow(effect, info.follow_time));
        }

        // A negative duration skips DelayDestroy, so this class never removes that effect.
        if (info.duration >= 0)
        {
            StartCoroutine(DelayDestroy(effect, info.duration, info, is_reuse, target));
        }

        return effect.transform;
    }

    /// <summary>
    /// Follows the same placement rules as PlayEffect, but a fresh load is asynchronous: the effect
    /// appears when ResMgr invokes the callback, and nothing is returned. A pooled instance runs
    /// the callback immediately.
    /// </summary>
    public void PlayEffectAsync(EffectInfo info, Transform target, bool is_reuse = false, float particle_scale = 1f, string name = null)
    {
        if (info == null)
        {
            return;
        }

        System.Action<object, Transform> callback = delegate(object arg1, Transform arg2) 
        {
            GameObject effect = arg2.gameObject;

            if (effect == null)
            {
                Debug.LogError("Effect Load Failed. effect name: " + info.fileName);
                return;
            }

            if (name != null)
            {
                effect.name = name;
            }

            Transform mount_trans = target;
            if (!string.IsNullOrEmpty(info.mount_point_name))
            {
                mount_trans = Util.GetTrans(mount_trans, info.mount_point_name);
                if (mount_trans == null)
                {
                    mount_trans = target;
                }
            }

            if (info.follow)
            {
                ScaleParticles(effect, particle_scale);
                BattleSceneUtil.AddChild(mount_trans.gameObject, effect);

                if (target.GetComponent<TrialBattleCardCtl>())
                {
                    target.GetComponent<TrialBattleCardCtl>().AddEffectOnModel(effect);
                }
            }
            else
            {
                effect.transform.parent = m_effect_root;
                effect.transform.position = mount_trans.position;
                LYUI.SetLayer(mount_trans.gameObject.layer, effect.transform, null);

                if (info.use_character_attack_orientation)
                {
                    effect.transform.rotation = target.rotation;
                }
                else if (target.GetComponent<Summoner>() != null)
                {
                    effect.transform.rotation = target.GetComponent<Summoner>().initialRotation;
                }
                else if (target.GetComponent<TrialBattleCardCtl>() != null)
                {
                    effect.transform.rotation = target.GetComponent<TrialBattleCardCtl>().m_init_rotation;
                }
            }

            if (info.follow && info.follow_time > 0)
            {
                StartCoroutine(DelayNotFollow(effect, info.follow_time));
            }

            if (info.duration >= 0)
            {
                StartCoroutine(DelayDestroy(effect, info.duration, info, is_reuse, target));
            }
        };

        if (is_reuse)
        {
            GameObject reuse_particle = ReuseParticleEffect(info.fileName); 
            if (reuse_particle != null)
            {
                callback(null, reuse_particle.transform);
                return;
            }
        }

        // The target's GameObject is passed as the load parent, and the callback then reparents
        // the effect according to its follow mode.
        LoadEffectAsync(info.fileName, target.gameObject, callback);
    }

    /// <summary>
    /// Waits duration seconds, then releases the effect unless it has already been destroyed. The
    /// effect is first removed from the card's model list, matching the AddEffectOnModel call made
    /// when it followed a TrialBattleCardCtl.
    /// </summary>
    IEnumerator DelayDestroy(GameObject effect, float duration, EffectInfo info, bool is_reuse, Transform target)
    {
        yield return new WaitForSeconds(duration);

        if (effect == null)
        {
            yield break;
        }

        if (target != null && target.GetComponent<TrialBattleCardCtl>())
        {
            target.GetComponent<TrialBattleCardCtl>().RemoveEffectOnModel(effect);
        }

        // Only effects played with is_reuse go back to the pool, so pooled instances all came from
        // the pool-aware path. They are pooled under the file name that the reuse looks up, not a
        // custom name they were played with.
        if (is_reuse)
        {
            effect.name = info.fileName;
            UnUseParticleEffect(effect);
        }
        else
        {
            Destroy(effect);
        }
    }

    /// <summary>
    /// Moves a following effect under the effect root without a visible jump by restoring its world
    /// position and rotation after reparenting, and by using lossyScale as the new localScale. For
    /// example, a child with localScale 1 under a parent scaled 2 ends with localScale 2, which
    /// keeps its size when the effect root has scale 1.
    /// </summary>
    IEnumerator DelayNotFollow(GameObject effect, float duration)
    {
        yield return new WaitForSeconds(duration);

        if (effect != null && !effect.Equals(null))
        {
            Transform effect_trans = effect.transform;
            Vector3 position = effect_trans.position;
            Quaternion rotation = effect_trans.rotation;
            Vector3 local_scale = effect_trans.lossyScale;

            effect_trans.parent = m_effect_root;
            effect_trans.position = position;
            effect_trans.rotation = rotation;
            effect_trans.localScale = local_scale;
        }
    }

    /// <summary>
    /// Always parents under the effect root on CARD_BATTLE_LAYER and has no target, so DelayDestroy
    /// receives null and skips the card cleanup.
    /// </summary>
    public void PlayEffect(EffectInfo info, Vector3 worldPoint, Quaternion rotation, bool is_reuse = false)
    {
        if (info == null)
        {
            return;
        }

        System.Action<object, Transform> callback = delegate(object arg1, Transform arg2)
        {
            GameObject effect = arg2.gameObject;
            BattleSceneUtil.AddChild(m_effect_root.gameObject, effect);
            LYUI.SetLayer(CARD_BATTLE_LAYER, effect.transform, null);

            effect.transform.position = worldPoint;
            effect.transform.rotation = rotation;
            if (info.follow && info.follow_time > 0)
            {
                StartCoroutine(DelayNotFollow(effect, info.follow_time));
            }
            if (info.duration >= 0)
            {
                StartCoroutine(DelayDestroy(effect, info.duration, info, is_reuse, null));
            }
        };

        if (is_reuse)
        {
            GameObject reuse_particle = ReuseParticleEffect(info.fileName);
            if (reuse_particle != null)
            {
                callback(null, reuse_particle.transform);
                return;
            }
        }

        LoadEffectAsync(info.fileName, m_effect_root.gameObject, delegate(object arg1, Transform arg2) { 
            callback(null, arg2); 
        });
    }

    /// <summary>
    /// Deactivates the effect and parks it under the recycler root, pooled under its current name.
    /// </summary>
    void UnUseParticleEffect(GameObject effect)
    {
        effect.transform.parent = m_particle_eff_recycler_root;
        effect.SetActive(false);
        if (!m_unused_particle_effect_dict.ContainsKey(effect.name))
        {
            m_unused_particle_effect_dict.Add(effect.name, new List<GameObject>());
        }
        m_unused_particle_effect_dict[effect.name].Add(effect);
    }

    /// <summary>
    /// Destroys every pooled instance and empties the pool; effects that are still playing are
    /// untouched and can be pooled again later.
    /// </summary>
    public void ClearUnUsedParticleEffects()
    {
        foreach (var pair in m_unused_particle_effect_dict)
        {
            List<GameObject> particle_list = pair.Value;
            for (int k = 0, count = particle_list.Count; k < count; ++k)
            {
                Destroy(particle_list[k]);
            }
        }

        m_unused_particle_effect_dict.Clear();
    }

    /// <summary>
    /// Pops the most recently pooled instance. An instance destroyed while pooled compares equal to
    /// null, so the callers load a fresh one instead.
    /// </summary>
    GameObject ReuseParticleEffect(string name)
    {
        if (m_unused_particle_effect_dict.ContainsKey(name) && m_unused_particle_effect_dict[name].Count > 0)
        {
            List<GameObject> particle_list = m_unused_particle_effect_dict[name];
            GameObject particle = particle_list[particle_list.Count - 1];
            particle_list.RemoveAt(particle_list.Count - 1);

            if (particle != null)
            {
                particle.SetActive(true);
            }
            return particle;
        }

        return null;
    }

    static GameObject LoadEffect(string name)
    {
        return ResMgr.GetEffect(name, null, null, null);
    }

    static void LoadEffectAsync(string name, GameObject parent, System.Action<object, Transform> call_back)
    {

        ResMgr.LoadEffectAsyn(name, call_back, null, parent);
    }
        
    /// <summary>
    /// Caps the scale at 1.6, so 2.0 scales by 1.6 and 0.5 scales by 0.5. The first call for a
    /// ParticleSystem stores its original localScale in a RecordValue, and later calls scale from
    /// that stored value so reuse does not compound. For example, with an original of 1, a scale of
    /// 1.5 gives 1.5, and replaying at 1.2 then gives 1.2 instead of 1.8.
    /// </summary>
    void ScaleParticles(GameObject go, float scale)
    {
        if (scale > 1.6f)
        {
            scale = 1.6f;
        }

        ParticleSystem[] psc = go.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0, i_count = psc.Length; i < i_count; ++i)
        {
            ParticleSystem p = psc[i];
            if (p != null)
            {
                RecordValue recordValue = p.GetComponent<RecordValue>();
                if (recordValue == null)
                {
                    recordValue = p.gameObject.AddComponent<RecordValue>();
                    recordValue.vec3_value = p.transform.localScale;
                    p.transform.localScale = p.transform.localScale * scale;
                }
                else
                {
                    p.transform.localScale = recordValue.vec3_value * scale;
                }
            }
        }
    }
}
