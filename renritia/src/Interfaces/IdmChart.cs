using renritia.Components;



namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс, отвечающий за рисование ценового графика
    /// </summary>
    public interface IdmChart {
        /// <summary>
        /// Метод, рисующий ценвой график
        /// </summary>
        void Draw();
        
        /// <summary>
        /// Метод, вызывающий рисование графика после изменения его размера
        /// </summary>
        void Resize();

        /// <summary>
        /// Метод, сбрасывающий положение и масштаб графика
        /// </summary>
        void ViewReset();
    }
}
