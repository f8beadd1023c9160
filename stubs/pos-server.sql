-- Stand-in for the POS server's database (ODBC DSN agile_pos): the tables and columns that SytaTor's
-- DbHelper.Synchronise reads and the wizard's GetUser/SetUser read and write, spelled as the code spells them
-- (for instance scomdiment_groups_id), with a few sample rows. stubs/pos-server.sh loads it into a private MariaDB.
CREATE DATABASE agile_pos CHARACTER SET utf8mb4;
USE agile_pos;

CREATE TABLE menu_item_class (item_class_id INT PRIMARY KEY, item_class_name VARCHAR(40));
CREATE TABLE menu_item (
  item_id INT PRIMARY KEY, item_name1 VARCHAR(60), weight_entry_required TINYINT(1) DEFAULT 0, nlu VARCHAR(20),
  required_condiment INT DEFAULT 0, item_type INT DEFAULT 0, class_id INT, slu_id INT,
  price_1 DOUBLE, unit_1 VARCHAR(10), price_2 DOUBLE, unit_2 VARCHAR(10),
  price_3 DOUBLE, unit_3 VARCHAR(10), price_4 DOUBLE, unit_4 VARCHAR(10));
CREATE TABLE condiment_groups (scomdiment_groups_id INT, comdiment_groups_name VARCHAR(40));
CREATE TABLE condiment_membership (condiment_groups_id INT, menu_item_id INT);
CREATE TABLE reasons (reason_id INT, reason_name VARCHAR(40));
CREATE TABLE descriptors_menu_item_slu (dmi_slu_id INT, dmi_slu_name VARCHAR(40));
CREATE TABLE item_main_group (main_group_id INT, second_group_id INT);
CREATE TABLE tables (table_id INT, table_name VARCHAR(20), seat_num INT, table_status INT, rvc_center_id INT, floor INT);
CREATE TABLE rvc_center (rvc_center_id INT, rvc_center_name VARCHAR(30));
CREATE TABLE course_group (course_group_id INT, course_group_name VARCHAR(40), menu_item_id INT, is_must INT,
  choose_num INT, slu_id INT);
CREATE TABLE course_detail (detail_id INT, course_group_id INT, menu_item_id INT, item_course_name VARCHAR(40),
  unit VARCHAR(10), num DOUBLE, price DOUBLE);
CREATE TABLE print_class (print_class_id INT, print_class_name VARCHAR(30));
CREATE TABLE restaurant (restaurant_name VARCHAR(60));
CREATE TABLE macros (macros_name VARCHAR(30), macros_value VARCHAR(60));
CREATE TABLE bargain_price_item (bargain_item_number INT, bargain_stype INT, bargain_num_cur INT);
CREATE TABLE account (account_id VARCHAR(20) PRIMARY KEY, account_pwd VARCHAR(10));

INSERT INTO menu_item_class VALUES (1, '热菜'), (2, '饮品');
INSERT INTO menu_item (item_id, item_name1, weight_entry_required, nlu, required_condiment, item_type, class_id, slu_id,
  price_1, unit_1, price_2, unit_2, price_3, unit_3, price_4, unit_4) VALUES
  (1, '宫保鸡丁', 0, 'GBJD', 1, 0, 1, 10, 28, '份', 18, '小份', 0, '', 0, ''),
  (2, '清蒸鲈鱼', 1, 'QZLY', 0, 0, 1, 10, 68, '斤', 0, '', 0, '', 0, ''),
  (3, '柠檬茶', 0, 'NMC', 2, 0, 2, 20, 12, '杯', 15, '大杯', 0, '', 0, ''),
  (4, '加辣', 0, 'JL', 0, 1, NULL, -1, 0, '', 0, '', 0, '', 0, ''),
  (5, '少冰', 0, 'SB', 0, 1, NULL, -1, 0, '', 0, '', 0, '', 0, ''),
  (9, '系统项目', 0, 'XTXM', 0, 0, NULL, 9999, 0, '', 0, '', 0, '', 0, '');
INSERT INTO condiment_groups VALUES (1, '辣度'), (2, '冰量');
INSERT INTO condiment_membership VALUES (1, 4), (2, 5), (2, 5);
INSERT INTO reasons VALUES (1, '上错菜'), (2, '客人取消');
INSERT INTO descriptors_menu_item_slu VALUES (10, '热菜'), (20, '饮品'), (99, '系统');
INSERT INTO item_main_group VALUES (1, 10), (2, 20), (9999, 99);
INSERT INTO tables VALUES (1, 'A1', 4, 0, 1, 1), (2, 'A2', 6, 0, 1, 1), (3, 'B1', 2, 6, 1, 2), (0, '外卖', 0, 0, 1, 1);
INSERT INTO rvc_center VALUES (1, '大厅');
INSERT INTO course_group VALUES (1, '主菜任选', 2, 1, 1, 10);
INSERT INTO course_detail VALUES (1, 1, 1, '宫保鸡丁', '份', 1, 0), (2, 1, 3, '柠檬茶', '杯', 1, 2);
INSERT INTO print_class VALUES (1, '厨房'), (2, '水吧');
INSERT INTO restaurant VALUES ('示例餐厅');
INSERT INTO macros VALUES ('CURRENCY', '¥'), ('NO_AUTO_COMBINE', '1');
INSERT INTO bargain_price_item VALUES (3, 1, 5), (2, 2, 3);
INSERT INTO account VALUES ('admin', '123456');
