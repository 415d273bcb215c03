using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.TutorialScenario
{
	/// <summary>
	/// A tutorial scenario played step by step over the game screen.
	/// </summary>
	interface ITutorialScenario
	{
		/// <summary>
		/// Завершился ли туториал
		/// </summary>
		bool IsFinished { get; }

		/// <summary>
		/// Активация шага
		/// </summary>
		/// <param name="content">Менеджер содержимого для загрузки текстур</param>
		void Activating(ContentManager content);

		/// <summary>
		/// Обновить текущий шаг
		/// </summary>
		/// <param name="gameTime">Время игры</param>
		void Update(GameTime gameTime);

		/// <summary>
		/// Рисует подсказки
		/// </summary>
		/// <param name="spriteBatch">Графический интерфейс</param>
		void Draw(SpriteBatch spriteBatch);

		/// <summary>
		/// Обработка ввода подсказки
		/// </summary>
		/// <param name="input">Сводка ввода</param>
		/// <returns>True - если ввод обработан</returns>
		bool HandleInput(InputState input);
	}
}
