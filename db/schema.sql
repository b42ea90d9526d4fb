-- The tables of the municipal system that the City Employee pages read and write.
DROP DATABASE IF EXISTS cityemp;
CREATE DATABASE cityemp CHARACTER SET utf8mb4 COLLATE utf8mb4_bin;
CREATE USER IF NOT EXISTS 'cityemp'@'127.0.0.1' IDENTIFIED BY 'cityemp';
GRANT ALL ON cityemp.* TO 'cityemp'@'127.0.0.1';
USE cityemp;

CREATE TABLE employee (emp_unm VARCHAR(50) PRIMARY KEY, emp_pass VARCHAR(100) NOT NULL, reg_pin BIGINT NOT NULL);
CREATE TABLE timer (emp_unm VARCHAR(50) PRIMARY KEY, sev_ono VARCHAR(20) NOT NULL, Tim_info VARCHAR(40) NOT NULL, Last_timer BIGINT NOT NULL);
CREATE TABLE applicant (app_unm VARCHAR(50) PRIMARY KEY, app_add VARCHAR(200), cityname VARCHAR(50), app_email VARCHAR(100), app_home VARCHAR(20), app_mobile VARCHAR(20));
CREATE TABLE connection (con_ono VARCHAR(20) PRIMARY KEY, con_regunm VARCHAR(50) NOT NULL, con_type VARCHAR(50), con_purpose VARCHAR(50),
  con_add VARCHAR(200), con_pin BIGINT NOT NULL, con_area VARCHAR(50), con_home VARCHAR(20), con_mobile VARCHAR(20), con_flore INT,
  con_area_sq INT, con_date VARCHAR(20), con_status VARCHAR(20) NOT NULL, con_poi VARCHAR(50), con_por VARCHAR(50));
CREATE TABLE complaint (cmp_ono VARCHAR(20) PRIMARY KEY, cmp_regunm VARCHAR(50) NOT NULL, cmp_cat VARCHAR(50), cmp_des VARCHAR(500),
  cmp_add VARCHAR(200), cmp_pin BIGINT NOT NULL, cmp_area VARCHAR(50), cmp_home VARCHAR(20), cmp_mobile VARCHAR(20), cmp_date VARCHAR(20),
  cmp_status VARCHAR(20) NOT NULL);
CREATE TABLE empwork (emp_unm VARCHAR(50), reg_unm VARCHAR(50), emp_work VARCHAR(20), emp_worktype VARCHAR(50), ono VARCHAR(20),
  emp_price VARCHAR(20), Msg VARCHAR(100));
CREATE TABLE feedback (fnm VARCHAR(50), femail VARCHAR(100), fcmt VARCHAR(500));
