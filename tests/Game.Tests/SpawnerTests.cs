/*
 * Tests the object pool handing out and taking back copies of a prefab, and a signal sender that
 * reaches its receiver once, after its delay.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class SpawnerTests : GameTest
    {
        [Fact]
        public void SpawnHandsOutThePoolsCopiesInTurnAndDestroyPutsThemBack()
        {
            GameObject prefab = Host.CreatePrefab("Pocisk");
            GameObject other = Host.CreatePrefab("Inny");
            var holder = new GameObject("Spawner");
            // AddComponent on the inactive holder defers the component's wake-up, so caches is
            // already set when it runs on activation.
            holder.SetActive(false);
            var spawner = holder.AddComponent<Spawner>();
            spawner.caches = new[] { new ObjectCache { prefab = prefab, cacheSize = 2 } };
            holder.SetActive(true);

            GameObject first = Spawner.Spawn(prefab, new Vector3(1, 2, 3), Quaternion.identity);
            GameObject second = Spawner.Spawn(prefab, Vector3.zero, Quaternion.identity);
            GameObject third = Spawner.Spawn(prefab, Vector3.zero, Quaternion.identity);
            Spawner.Destroy(first);
            GameObject loose = Spawner.Spawn(other, Vector3.zero, Quaternion.identity);
            Spawner.Destroy(loose);
            Host.RunFrames(1);

            Assert.NotSame(first, second);
            // With two copies in the pool, the third spawn wraps round to the first copy even
            // though that copy has not been destroyed yet.
            Assert.Same(first, third);
            Assert.True(first);
            Assert.False(first.activeSelf);
            Assert.False((bool)spawner.activeCachedObjects[first]);
            // A prefab with no cache is not pooled: its Destroy really destroys it, which shows
            // after a frame.
            Assert.False(loose);
        }

        [Fact]
        public void AnOnlyOnceSignalReachesItsReceiverAfterTheDelayOnce()
        {
            var sender = new GameObject("Nadawca").AddComponent<pokazSciany>();
            var wall = new GameObject("Sciana").AddComponent<budowaScian>();
            wall.enabled = false;
            var signal = new SignalSender
            {
                onlyOnce = true,
                receivers = new[] { new ReceiverItem { receiver = wall.gameObject, action = "zbuduj", delay = 1 } }
            };

            signal.SendSignals(sender);
            Host.RunSeconds(0.5f);
            bool early = wall.build;
            Host.RunSeconds(1);
            bool arrived = wall.build;
            // build is reset by hand, so a second delivery would show; onlyOnce keeps it false.
            wall.build = false;
            signal.SendSignals(sender);
            Host.RunSeconds(2);

            Assert.False(early);
            Assert.True(arrived);
            Assert.False(wall.build);
        }
    }
}
