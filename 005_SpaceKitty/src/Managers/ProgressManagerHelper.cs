/*
 * Converts summary game progress to and from XML text and merges two summary records into one.
 * Serialization and deserialization each build an XmlSerializer for SummaryProgress over in-memory
 * string writers and readers. The merge folds a remote record into the local one in place. It
 * keeps the better value for each level and the higher value for each lifetime counter. For levels
 * that only the remote record has, it also clears the chapter first-unlock setting in
 * SettingsManager.
 */
using SpaceKitty.Entity.Progress;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace SpaceKitty.Managers
{
    public static class ProgressManagerHelper
    {
        /// <summary>
        /// Returns the XML text that XmlSerializer writes for the given progress object; the
        /// StringWriter's contents are read before the writer is disposed.
        /// </summary>
        public static string SerializeSummaryProgress(SummaryProgress progress)
        {
            string output;
            using (var writer = new System.IO.StringWriter())
            {
                var serializer = new XmlSerializer(typeof(SummaryProgress), new[] { typeof(SummaryProgress) });
                serializer.Serialize(writer, progress);
                output = writer.ToString();
            }
            return (output);
        }

        public static SummaryProgress DeserializeSummaryProgress(string progress)
        {
            SummaryProgress output;

            // The XmlReader is created with DTD processing prohibited and no resolver, so input
            // containing a DTD makes the reader throw instead of being parsed; malformed XML or an
            // unexpected root element also ends in an exception from Deserialize.
            using (var reader = new System.IO.StringReader(progress))
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var serializer = new XmlSerializer(typeof(SummaryProgress), new[] { typeof(SummaryProgress) });
                output = (SummaryProgress)serializer.Deserialize(xmlReader);
            }
            return (output);    
        }

        /// <summary>
        /// Merge local and remote summary game progress.
        /// </summary>
        /// <param name="local">Local progress.</param>
        /// <param name="remote">Remote progress.</param>
        /// <returns>Merged progress.</returns>
        public static SummaryProgress MergeSummaryProgress(SummaryProgress local, SummaryProgress remote)
        {
            // output is the same object as local, not a copy, so the local record is modified in
            // place and returned; the counter merge below still compares correctly because local
            // and output are one object.
            var output = local;

            // Merge achievement unlocks.
            foreach (var code in remote.AchievementCodeUnlock)
            {
                // A remote achievement code is added only when local lacks it, so codes present on
                // both sides are not duplicated.
                if (output.AchievementCodeUnlock.All(temp => temp != code))
                {
                    output.AchievementCodeUnlock.Add(code);
                }
            }

            // Merge level progress.
            foreach (var level in remote.LevelsProgress)
            {
                // Levels are matched by LevelPath. A matched level keeps the higher alien count
                // and score and the lower best time and death count, e.g. local Score 100 with
                // remote 120 yields 120, while local DeathCount 2 with remote 5 keeps 2.
                var levelProgress = output.LevelsProgress.FirstOrDefault(l => l.LevelPath == level.LevelPath);
                if (levelProgress != null)
                {
                    levelProgress.AlienCount = levelProgress.AlienCount < level.AlienCount ? level.AlienCount : levelProgress.AlienCount;
                    levelProgress.BestTime = levelProgress.BestTime > level.BestTime ? level.BestTime : levelProgress.BestTime;
                    levelProgress.DeathCount = levelProgress.DeathCount > level.DeathCount ? level.DeathCount : levelProgress.DeathCount;
                    levelProgress.Score = levelProgress.Score < level.Score ? level.Score : levelProgress.Score;
                }
                else
                {
                    // A level that only remote has is added as the same object. The chapter it
                    // belongs to, found from a temporary Level built from its path, gets its
                    // first-unlock flag set to false in settings.
                    output.LevelsProgress.Add(level);
                    var chapter = LevelManager.GetChapterNumber(new Engine.Level() { Path = level.LevelPath });
                    SettingsManager.Instance.SetChapterFirstUnlock(chapter, false);
                }
            }

            // Merge never reset stats.
            output.CountChangedGravitation = local.CountChangedGravitation > remote.CountChangedGravitation ? local.CountChangedGravitation : remote.CountChangedGravitation;
            // Like the gravitation counter above, each remaining lifetime counter takes the larger
            // of the local and remote values, e.g. 12 local and 9 remote spike deaths stay 12.
            output.CountDeathOnSpike = local.CountDeathOnSpike > remote.CountDeathOnSpike ? local.CountDeathOnSpike : remote.CountDeathOnSpike;
            output.CountDestroyedBreakable = local.CountDestroyedBreakable > remote.CountDestroyedBreakable ? local.CountDestroyedBreakable : remote.CountDestroyedBreakable;
            output.CountDestroyedBreakableSwitch = local.CountDestroyedBreakableSwitch > remote.CountDestroyedBreakableSwitch ? local.CountDestroyedBreakableSwitch : remote.CountDestroyedBreakableSwitch;
            output.CountMoew = local.CountMoew > remote.CountMoew ? local.CountMoew : remote.CountMoew;
            output.CountUsedPortal = local.CountUsedPortal > remote.CountUsedPortal ? local.CountUsedPortal : remote.CountUsedPortal;

            return output;
        }
    }
}
