/*
 * Contract for cron jobs that can be restarted with a given settings object.
 */
using ELVIREN.MeldaZa.Core;

namespace ZaldeLor.Interfaces
{
    public interface IUpdatableCronJob
    {
        void Restart(AlriVanSettings settings);
    }
}
