/*
 * Patches GenericSkill.CalculateFinalRechargeInterval's IL when the plugin loads, replacing the
 * 0.5 float constant loaded right after the skill's base recharge interval with 0.
 */
using System;
using BepInEx;
using RoR2;
using UnityEngine;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using System.Runtime.CompilerServices;

namespace CrowbarTweaks
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.garteRix.CooldownChange", "CooldownChange", "1.0.0")]
    public class CooldownChange : BaseUnityPlugin
    {
        public void Awake()
        {
            IL.RoR2.GenericSkill.CalculateFinalRechargeInterval += (il) =>
            {
                var c = new ILCursor(il);
                c.GotoNext(
                        x => x.MatchLdarg(0),
                        x => x.MatchCallvirt<GenericSkill>("get_baseRechargeInterval"),
                        x => x.MatchLdcR4(0.5f)
                );
                // Skipping the ldarg.0 and getter call leaves Next on the matched ldc.r4, so only
                // its operand changes, from 0.5 to 0.
                c.Index += 2;
                c.Next.Operand = 0f;
            };
        }
    }
}
