/*
 * Checks utility behaviour directly: weighted random choice, finding active tagged objects and
 * scattering points, sway easing and the inner map radius. Tests that create scene objects open a
 * Game on the splash scene in a using block. The Sway test needs no scene and sets its serialized
 * private fields through the reflection helper Set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UltimateSurvival;
using UnityEngine;
using Xunit;

public class LibraryTests {
    [Fact]
    public void RandomChoiceFollowsTheWeights() {
        int[] counts = new int[2];
        // Weights 1 and 3 give index 0 a quarter of the draws, about 1000 of 4000, and the range
        // allows 200 either way for chance.
        for (int i = 0; i < 4000; i++) counts[ProbabilityUtils.RandomChoiceFollowingDistribution(new List<float> { 1, 3 })]++;
        Assert.InRange(counts[0], 800, 1200);
    }

    [Fact]
    public void ScriptUtilitiesFindActiveTaggedObjectsAndSpreadPositions() {
        using Game game = new Game("splash");
        new GameObject("A") { tag = "Respawn" }.transform.position = new Vector3(1, 2, 3);
        new GameObject("B") { tag = "Respawn" };
        // C is inactive, so the lookup must skip it, while B stays at the origin.
        new GameObject("C") { tag = "Respawn" }.SetActive(false);

        Assert.Equal(new[] { "A", "B" }, ScriptUtilities.GetTransformsByTag("Respawn").Select(t => t.name));
        Assert.True(ScriptUtilities.GetTransformsPositionsByTag("Respawn", out List<Vector3> found));
        Assert.Equal(new Vector3(1, 2, 3), found[0]);
        // An unused tag gives false and an empty list, not null.
        Assert.False(ScriptUtilities.GetTransformsPositionsByTag("Finish", out List<Vector3> none));
        Assert.Empty(none);

        Transform centre = new GameObject("Centre").transform;
        centre.position = new Vector3(10, 3, 0);
        List<Vector3> around = ScriptUtilities.GetRandomPositionsAroundTransform(centre, 4, 5);
        Assert.Equal(4, around.Count);
        // Scattered points keep the centre's height of 3, and the first lies within radius 5 of
        // it.
        Assert.All(around, p => Assert.Equal(3, p.y));
        Assert.InRange(Vector3.Distance(around[0], centre.position), 0, 5);
    }

    [Fact]
    public void SwayEasesTowardTheScaledInputOnlyWhenEnabled() {
        Sway sway = new Sway();
        Set(sway, "Magnitude", new Vector2(2, 1));
        Set(sway, "LerpSpeed", 1f);
        sway.CalculateSway(new Vector2(0.5f, -1), 1);
        Assert.Equal(new Vector2(), sway.Value);

        Set(sway, "Enabled", true);
        Sway clone = sway.GetClone();
        // Magnitude (2, 1) scales input (0.5, -1) to the target (1, -1), and a step factor of 0.5
        // moves halfway from zero, giving (0.5, -0.5).
        sway.CalculateSway(new Vector2(0.5f, -1), 0.5f);
        Assert.Equal(new Vector2(0.5f, -0.5f), sway.Value);
        // A factor of 2 lands exactly on the target instead of passing it, and the clone taken
        // before enabling still reads zero.
        sway.CalculateSway(new Vector2(0.5f, -1), 2);
        Assert.Equal(new Vector2(1, -1), sway.Value);
        Assert.Equal(new Vector2(), clone.Value);
    }

    [Fact]
    public void InnerMapRadiusIsTheSmallerHalfSide() {
        using Game game = new Game("splash");
        InnerMap map = new GameObject("Map").AddComponent<InnerMap>();
        map.InnerMapRect.sizeDelta = new Vector2(200, 100);
        Assert.Equal(50, map.getMapRadius());
        map.InnerMapRect.sizeDelta = new Vector2(60, 300);
        Assert.Equal(30, map.getMapRadius());
        // Moving the pivot to the corner drops the radius to 0, so the result depends on the pivot
        // as well as the size.
        map.InnerMapRect.pivot = new Vector2();
        Assert.Equal(0, map.getMapRadius());
    }

    /// <summary>The inspector sets the serialized private fields.</summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
}
