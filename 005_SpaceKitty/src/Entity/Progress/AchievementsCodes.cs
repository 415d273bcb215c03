using System;

namespace SpaceKitty.Entity.Progress
{
    /// <summary>
    /// Achievement keys used to identify progress records; changing a value separates it from data
    /// already stored under the old key.
    /// </summary>
    public static class AchievementsCodes
    {
        /// <summary>
        /// Прошел туториал
        /// </summary>
        public const string TutorialCompleted = "tutorialCompleted";

        /// <summary>
        /// Прошел первый блок
        /// </summary>
        public const string FirstBlockCompleted = "firstBlock";

        /// <summary>
        /// Отыскал все секреты в первом блоке
        /// </summary>
        public const string FullFirstBlockCompleted = "fullFirstBlock";

        /// <summary>
        /// Отыскал все секреты во втором блоке
        /// </summary>
        public const string FullSecondBlockCompleted = "fullSecondBlock";

        /// <summary>
        /// Отыскал все секреты в третьем блоке
        /// </summary>
        public const string FullThirdBlockCompleted = "fullThirdBlock";

        /// <summary>
        /// Отыскал все секреты в четвертом блоке
        /// </summary>
        public const string FullFourthBlockCompleted = "fullFourthBlock";

        /// <summary>
        /// Отыскал все секреты в пятом блоке
        /// </summary>
        public const string FullFifthBlockCompleted = "fullFifthBlock";

        /// <summary>
        /// Отыскал все секреты в шестом блоке
        /// </summary>
        public const string FullSixthBlockCompleted = "fullSixthBlock";

        /// <summary>
        /// Прошел последний уровень игры
        /// </summary>
        public const string LastLevelCompleted = "lastLevelCompleted";

        /// <summary>
        /// Первая смерть на шипы
        /// </summary>
        public const string FirstDeathOnSpike = "firstDeathOnSpike";

        /// <summary>
        /// 100 вышиблено пришельцев
        /// </summary>
        public const string HundredAliens = "100aliens";

        /// <summary>
        /// 300 вышиблено пришельцев
        /// </summary>
        public const string ThreeHundredAliens = "300aliens";

        /// <summary>
        /// 100 измен внешности
        /// </summary>
        public const string HundredSwitched = "100Switched";

        /// <summary>
        /// 1000 измен внешности
        /// </summary>
        public const string ThousandSwitched = "1000Switched";

        /// <summary>
        /// 100 сбито объектов
        /// </summary>
        public const string HundredDestroyedObjects = "100DestroyedObjects";

        /// <summary>
        /// 1000 сбито объектов
        /// </summary>
        public const string ThousandDestroyedObjects = "1000DestroyedObjects";

        /// <summary>
        /// 50 телепортов
        /// </summary>
        public const string FiftiethPortal = "fiftiethPortal";

        /// <summary>
        /// 100 телепортов
        /// </summary>
        public const string HundredPortal = "fiftiethPortal";

        /// <summary>
        /// 10 смертей
        /// </summary>
        public const string TenDeath = "tenDeath";

        /// <summary>
        /// 10 мовей
        /// </summary>
        public const string TenMoew = "10moew";
    }
}
