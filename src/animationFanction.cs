/*
 * Drives the character's legacy Animation clips and face texture: idle plays on layer 0 and the
 * action clips on higher layers override it, while AnStop returns to idle with Tex1 on the face.
 * movechara calls AnStop before each other An method.
 */
using System;
using UnityEngine;

[Serializable]
public class animationFanction : MonoBehaviour
{
    public Texture Tex1;

    public Texture Tex2;

    public Texture Tex3;

    public Material facemat;

    public animationFanction()
    {
    }


    public virtual void Start()
    {
        animation["idle"].layer = 0;
        animation["run"].layer = 3;
        animation["swim"].layer = 3;
        animation["walk"].layer = 3;
        animation["wave"].layer = 3;
        animation.Play("idle");
    }

    public virtual void Update()
    {
    }

    public virtual void AnStop()
    {
        // Idle's layer is restored before the loop so that the additive idle set by AnWave is not
        // stopped along with the clips above layer 0.
        animation["idle"].blendMode = AnimationBlendMode.Blend;
        animation["idle"].layer = 0;
        facemat.SetTexture("_MainTex", Tex1);
        foreach (AnimationState i in animation)
        {
            if (i.layer > 0)
            {
                animation.Stop(i.name);
                animation.Rewind(i.name);
            }
        }
    }

    public virtual void AnRun()
    {
        facemat.SetTexture("_MainTex", Tex2);
        // Fades run's weight to 1 over 0.2 seconds rather than cutting to it.
        animation.Blend("run", 1f, 0.2f);
    }

    public virtual void AnSwim()
    {
        facemat.SetTexture("_MainTex", Tex2);
        animation.Blend("swim", 1f, 0.2f);
    }

    public virtual void AnWalk()
    {
        animation.Blend("walk", 1f, 0.2f);
    }

    public virtual void AnWave()
    {
        animation["idle"].blendMode = AnimationBlendMode.Additive;
        animation["idle"].layer = 4;
        facemat.SetTexture("_MainTex", Tex3);
        animation.Play("wave");
    }
}
