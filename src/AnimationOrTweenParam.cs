/*
 * Declares an internal class that has no members yet.
 */
using UnityEngine;


internal class AnimationOrTweenParam {
}
