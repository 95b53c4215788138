/*
 * Declares a class with only a public parameterless constructor and no other members.
 */
using UnityEngine;

public class BSMConst
{
    public BSMConst() {}
}
