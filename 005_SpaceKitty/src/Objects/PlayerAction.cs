namespace SpaceKitty.Objects
{
    /// <summary>
    /// Действие игрока
    /// </summary>
    enum PlayerAction
    {
        //Нет действия
        None,

        //Двигатся влево
        Left,

        //Двигатся вправо
        Right,

        //Стрелять
        Fire
    }
}
