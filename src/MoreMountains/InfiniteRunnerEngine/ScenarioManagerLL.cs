/*
 * Puts the city and farm spawners into two roles at random and schedules them to take turns.
 * spawner1 starts on. In each of the first four minutes of the time strings, spawner1 goes off at
 * :20, spawner2 comes on at :23 and goes off at :45, and spawner1 returns at :48. Each handover
 * leaves a three-second gap in which neither spawns. After the last event spawner1 stays on.
 */
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
    public class ScenarioManagerLL : ScenarioManager
    {
        public DistanceSpawner citySpawner;
        public DistanceSpawner farmSpawner;

        private DistanceSpawner spawner1;
        private DistanceSpawner spawner2;

        protected override void Scenario()
        {
            // Integer Random.Range excludes 2, so the result is 0 or 1, and exactly one branch
            // below assigns the roles.
            int randomStart = Random.Range(0, 2);

            if (randomStart == 0)
            {
                spawner1 = citySpawner;
                spawner2 = farmSpawner;
            }

            if (randomStart == 1)
            {
                spawner1 = farmSpawner;
                spawner2 = citySpawner;
            }
            
            // end grace period start spawn spawn1
            spawner1.Spawning = true;
            // Switched off here, so only spawner1 runs before the first event, whatever the
            // inspector setting.
            spawner2.Spawning = false;

            // event: spawn1 < grace period
            // spawn2 > grace period
            AddTimeEvent("00:00:20:000", () => Spawner1Off(), string.Empty);
            AddTimeEvent("00:00:23:000", () => Spawner2On(), string.Empty);
            AddTimeEvent("00:00:45:000", () => Spawner2Off(), string.Empty);
            AddTimeEvent("00:00:48:000", () => Spawner1On(), string.Empty);

            // event: spawn1 < grace period
            // spawn2 > grace period
            AddTimeEvent("00:01:20:000", () => Spawner1Off(), string.Empty);
            AddTimeEvent("00:01:23:000", () => Spawner2On(), string.Empty);
            AddTimeEvent("00:01:45:000", () => Spawner2Off(), string.Empty);
            AddTimeEvent("00:01:48:000", () => Spawner1On(), string.Empty);

            // event: spawn1 < grace period
            // spawn2 > grace period
            AddTimeEvent("00:02:20:000", () => Spawner1Off(), string.Empty);
            AddTimeEvent("00:02:23:000", () => Spawner2On(), string.Empty);
            AddTimeEvent("00:02:45:000", () => Spawner2Off(), string.Empty);
            AddTimeEvent("00:02:48:000", () => Spawner1On(), string.Empty);

            // event: spawn1 < grace period
            // spawn2 > grace period
            AddTimeEvent("00:03:20:000", () => Spawner1Off(), string.Empty);
            AddTimeEvent("00:03:23:000", () => Spawner2On(), string.Empty);
            AddTimeEvent("00:03:45:000", () => Spawner2Off(), string.Empty);
            AddTimeEvent("00:03:48:000", () => Spawner1On(), string.Empty);
        }

        /// <summary>
        /// These act on the named spawners directly and are not scheduled by Scenario.
        /// </summary>
        protected virtual void FarmSpawnerOff()
        {
            farmSpawner.Spawning = false;
        }

        protected virtual void FarmSpawnerOn()
        {
            farmSpawner.Spawning = true;
        }

        protected virtual void CitySpawnerOff()
        {
            citySpawner.Spawning = false;
        }

        protected virtual void CitySpawnerOn()
        {
            citySpawner.Spawning = true;
        }

        /// <summary>
        /// These act on whichever spawner the draw put in each role, so the schedule works the same
        /// for both orders.
        /// </summary>
        protected virtual void Spawner1Off()
        {
            spawner1.Spawning = false;
        }

        protected virtual void Spawner1On()
        {
            spawner1.Spawning = true;
        }

        protected virtual void Spawner2Off()
        {
            spawner2.Spawning = false;
        }
        
        protected virtual void Spawner2On()
        {
            spawner2.Spawning = true;
        }
    }
}
